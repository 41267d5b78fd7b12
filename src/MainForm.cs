/*
 * Builds the launcher's fixed-size window and routes its buttons to Core through Work. The window
 * holds a painted hero, a status row, a log box, a play column and a settings panel that starts
 * hidden. Work runs one job at a time on a pool task. Finish then comes back on the UI thread
 * through OnUi and turns the outcome into state, footer and bar text keys, which ShowState renders
 * in the current language. One timer samples Core.Progress every half second for the bar, and
 * another pings the server host every five seconds. Dialogs that Core needs from a worker go
 * through OnUiWait, and closing during a job is refused or turned into a cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ObrelioEmuLauncher
{
    // The launcher's window. Every piece of work runs off the UI thread through Work, one at a time.
    internal sealed class MainForm : Form
    {
        readonly Config config;
        readonly Options options;
        readonly Core core;
        /// <summary>
        /// Writes a line to the log and appends it to the report box; any thread may call it,
        /// because the append goes through OnUi.
        /// </summary>
        readonly Action<string> say;

        // Every question and folder dialog goes through these two, on the UI thread.
        internal Func<string, MessageBoxButtons, DialogResult> Ask;
        /// <summary>
        /// Both are assignable fields, so other delegates can replace them; the constructor sets
        /// the defaults that show message boxes and folder dialogs owned by this window.
        /// </summary>
        internal Func<string, string> ChooseFolder;    // null description: the game folder dialog

        /// <summary>
        /// The hero fills the top 300 pixels and the footer bar starts at 568; the settings panel
        /// covers the band between them, over the status row, the report and the play column.
        /// </summary>
        readonly Panel hero = new Panel(), settings = new Panel(), footerBar = new Panel();
        readonly Label tag = new Label(), kicker = new Label(), heading = new Label(), text = new Label(),
            radiation = new Label(), reportCaption = new Label(), server = new Label(), build = new Label(),
            link = new Label(), renderer = new Label(), language = new Label(), state = new Label(),
            barText = new Label(), footer = new Label(), vulkanHint = new Label(), fpsHint = new Label(),
            gameFolder = new Label(), verifyHint = new Label(), languageHint = new Label();
        readonly TextBox report = new TextBox();
        readonly Button play = new Button(), settingsButton = new Button(), register = new Button(),
            discord = new Button(), site = new Button(), folderButton = new Button(), verify = new Button(),
            restore = new Button(), logFile = new Button(), close = new Button();
        readonly CheckBox vulkan = new CheckBox(), fps = new CheckBox();
        readonly ComboBox languages = new ComboBox();
        readonly ProgressBar bar = new ProgressBar();
        /// <summary>
        /// These are Windows Forms timers, so their Tick handlers run on the UI thread and may
        /// touch controls directly.
        /// </summary>
        readonly Timer progressTimer = new Timer { Interval = 500 }, pingTimer = new Timer { Interval = 5000 };

        /// <summary>
        /// working guards Work against a second job, stopping marks a confirmed stop, restart is
        /// set once a newer launcher has been started, and installNeeded turns the play button into
        /// an install button.
        /// </summary>
        bool working, stopping, restart, installNeeded;
        /// <summary>
        /// The keys start in the busy state, because Work(StartUp) runs as soon as the window is
        /// shown.
        /// </summary>
        string stateKey = "ui.stateBusy", footerKey = "footer.busy", barKey = "bar.working";
        /// <summary>
        /// Remembers the family last applied, so SetTexts replaces the form font only when the
        /// language needs a different one.
        /// </summary>
        string fontFamily;
        long ping = -2;    // -2 still checking, -1 no answer, else milliseconds
        /// <summary>
        /// The previous progress sample. lastTime starts at DateTime.MinValue, so the first sample
        /// divides by a huge interval and shows a speed near zero instead of a spike.
        /// </summary>
        long lastDone;
        DateTime lastTime;

        public MainForm(Config config, Options options)
        {
            this.config = config;
            this.options = options;
            say = line =>
            {
                Log.Write(line);
                OnUi(() => report.AppendText(line + Environment.NewLine));
            };
            // Core is created after say exists, because it reports through that delegate.
            core = new Core(config, options, say);
            // OK-only prompts get the information icon; every other button set gets the question
            // icon.
            Ask = (question, buttons) => MessageBox.Show(this, question, config.Title, buttons,
                buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question);
            ChooseFolder = description =>
            {
                // A null description means the game folder dialog, which Program.AskFolder shows;
                // any other text opens a plain folder browser that returns null on cancel.
                if (description == null) return Program.AskFolder(this);
                using (var dialog = new FolderBrowserDialog { Description = description, ShowNewFolderButton = true })
                    return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : null;
            };
            // Core calls these from a worker; OnUiWait blocks that worker until the user answers
            // on the UI thread.
            core.AskFolder = () => OnUiWait(() => ChooseFolder(null));
            core.AskInstallFolder = () => OnUiWait(AskInstallFolder);

            ClientSize = new Size(960, 600);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Theme.Window;
            ForeColor = Theme.Text;

            hero.SetBounds(0, 0, 960, 300);
            Place(hero, tag, 32, 96, 560, 20, Theme.Green);
            Place(hero, kicker, 32, 118, 560, 20, Theme.Dim);
            Place(hero, heading, 32, 142, 560, 76, Theme.Text);
            Place(hero, text, 32, 222, 560, 40, Theme.Dim);
            Place(hero, radiation, 32, 270, 560, 20, Theme.Faint);
            // Making the hero labels transparent lets the painted background from SetTexts show
            // through; this covers only the labels placed above.
            foreach (Control label in hero.Controls) label.BackColor = Color.Transparent;
            Controls.Add(hero);

            Place(this, server, 32, 312, 170, 20, Theme.Dim);
            Place(this, build, 210, 312, 150, 20, Theme.Dim);
            Place(this, link, 368, 312, 220, 20, Theme.Dim);
            Place(this, renderer, 596, 312, 170, 20, Theme.Dim);
            Place(this, language, 774, 312, 170, 20, Theme.Dim);
            Place(this, reportCaption, 32, 344, 560, 20, Theme.Faint);
            report.SetBounds(32, 366, 560, 186);
            report.Multiline = true;
            report.ReadOnly = true;
            report.ScrollBars = ScrollBars.Vertical;
            report.BorderStyle = BorderStyle.FixedSingle;
            report.BackColor = Theme.Panel;
            report.ForeColor = Theme.Dim;
            Controls.Add(report);

            Place(this, state, 620, 344, 308, 24, Theme.Green);
            Style(this, play, 620, 372, 308, 48, PlayClick);
            play.BackColor = Theme.Green;
            play.ForeColor = Theme.GreenDark;
            play.FlatAppearance.MouseOverBackColor = Theme.GreenHover;
            bar.SetBounds(620, 428, 308, 10);
            // The bar counts in thousandths, which ShowProgress computes.
            bar.Maximum = 1000;
            Controls.Add(bar);
            Place(this, barText, 620, 442, 308, 36, Theme.Dim);
            Style(this, settingsButton, 620, 486, 150, 28, (s, e) => ShowSettings(true));
            Style(this, register, 778, 486, 150, 28, (s, e) => ShowRegistration());
            register.Visible = config.CanRegister;
            Style(this, discord, 620, 520, 150, 28, (s, e) => Registration.Open(Registration.DiscordUrl));
            Style(this, site, 778, 520, 150, 28, (s, e) => Registration.Open(Registration.SiteUrl));

            footerBar.SetBounds(0, 568, 960, 32);
            footerBar.BackColor = Theme.Panel;
            Place(footerBar, footer, 32, 6, 896, 20, Theme.Faint);
            Controls.Add(footerBar);

            settings.SetBounds(0, 300, 960, 268);
            settings.BackColor = Theme.Panel;
            settings.Visible = false;
            // Switching the renderer only stores the choice and reports which renderer the next
            // start will use; nothing is patched until the next job.
            Check(settings, vulkan, 32, 16, core.Vulkan, (s, e) =>
            {
                core.Vulkan = vulkan.Checked;
                say(Strings.GetText(vulkan.Checked ? "next.vulkan" : "next.dx"));
                ShowState();
            });
            Place(settings, vulkanHint, 52, 40, 420, 64, Theme.Faint);
            Check(settings, fps, 32, 110, core.ShowFps, (s, e) => core.ShowFps = fps.Checked);
            Place(settings, fpsHint, 52, 134, 420, 20, Theme.Faint);
            Place(settings, languageHint, 32, 170, 420, 20, Theme.Dim);
            languages.SetBounds(32, 194, 200, 24);
            languages.DropDownStyle = ComboBoxStyle.DropDownList;
            languages.BackColor = Theme.Button;
            languages.ForeColor = Theme.Text;
            languages.Items.AddRange(Strings.Names);
            // The index is set before the handler is attached, so the start-up selection does not
            // run ChangeLanguage.
            languages.SelectedIndex = Strings.Find(Strings.Code);
            languages.SelectedIndexChanged += (s, e) => ChangeLanguage();
            settings.Controls.Add(languages);
            Place(settings, gameFolder, 500, 16, 428, 40, Theme.Dim);
            Style(settings, folderButton, 500, 60, 200, 28, (s, e) => PickGameFolder());
            // Verify finds the game first, then has Core check the client with the flag set, all
            // as one job.
            Style(settings, verify, 500, 100, 200, 28, (s, e) => Work(() => { core.FindGame(); core.EnsureClient(true); }));
            Place(settings, verifyHint, 500, 130, 428, 36, Theme.Faint);
            // The verify button and its hint appear only when Core can download game files.
            verify.Visible = verifyHint.Visible = core.CanDownload;
            Style(settings, restore, 500, 172, 200, 28, (s, e) => RestoreClick());
            Style(settings, logFile, 500, 210, 200, 28, (s, e) => Registration.Open(Log.PathName));
            Style(settings, close, 728, 210, 200, 28, (s, e) => ShowSettings(false));
            Controls.Add(settings);
            // Brought to the front so that, when shown, the settings panel lies over the controls
            // it covers.
            settings.BringToFront();

            progressTimer.Tick += (s, e) => ShowProgress();
            pingTimer.Tick += (s, e) => PingServer();
            SetTexts();
            // The timers start only once the window is visible. An immediate ping fills the link
            // text without waiting five seconds, and StartUp runs as the first job.
            Shown += (s, e) =>
            {
                progressTimer.Start();
                pingTimer.Start();
                PingServer();
                Work(StartUp);
            };
        }

        static void Place(Control parent, Label label, int x, int y, int width, int height, Color color)
        {
            label.SetBounds(x, y, width, height);
            label.ForeColor = color;
            parent.Controls.Add(label);
        }

        /// <summary>
        /// Internal because RegistrationForm styles its buttons with it too.
        /// </summary>
        internal static void Style(Control parent, Button button, int x, int y, int width, int height, EventHandler click)
        {
            button.SetBounds(x, y, width, height);
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Theme.Button;
            button.ForeColor = Theme.Text;
            button.FlatAppearance.BorderColor = Theme.Edge;
            button.FlatAppearance.MouseOverBackColor = Theme.ButtonHover;
            button.Click += click;
            parent.Controls.Add(button);
        }

        /// <summary>
        /// Checked is set before the handler is attached, so the initial value does not fire the
        /// handler.
        /// </summary>
        static void Check(Control parent, CheckBox box, int x, int y, bool on, EventHandler changed)
        {
            box.SetBounds(x, y, 440, 24);
            box.ForeColor = Theme.Text;
            box.Checked = on;
            box.CheckedChanged += changed;
            parent.Controls.Add(box);
        }

        // Runs on the UI thread: at once when already there, else queued; dropped once the window is gone.
        void OnUi(Action action)
        {
            // BeginInvoke throws once the handle is gone, and that throw is swallowed. When no
            // handle exists, InvokeRequired is false, and the IsHandleCreated test drops the
            // action instead of running it.
            if (InvokeRequired) try { BeginInvoke(action); } catch (InvalidOperationException) { }
            else if (IsHandleCreated) action();
        }

        // Dialogs that Core asks for from a worker are shown on the UI thread.
        T OnUiWait<T>(Func<T> ask) { return InvokeRequired ? (T)Invoke(ask) : ask(); }

        /// <summary>
        /// Asks whether to install, giving the download size, then asks for a folder; returns null
        /// on No or on a cancelled dialog.
        /// </summary>
        string AskInstallFolder()
        {
            string size = Core.Gigabytes(core.Settings.DownloadTotal);
            if (Ask(Strings.GetText("msg.installQuestion", size), MessageBoxButtons.YesNo) != DialogResult.Yes) return null;
            return ChooseFolder(Strings.GetText("msg.installDialog", size));
        }

        // Every text of the window, so that a language switch re-texts the whole of it.
        void SetTexts()
        {
            // Chinese needs a font with its glyphs; the font changes only with the language.
            string family = Strings.Chinese ? "Microsoft YaHei" : "Segoe UI";
            // The assignment inside the test records the new family in the same step.
            if (family != fontFamily) Font = new Font(fontFamily = family, 9f);
            // A second client's window gets a suffix in its title.
            Text = config.Title + (options.Second ? " (" + Strings.GetText("ui.second") + ")" : "");
            tag.Text = Strings.Upper(Strings.GetText("hero.tag"));
            kicker.Text = Strings.Upper(Strings.GetText("hero.kicker"));
            heading.Text = Strings.GetText("hero.title");
            // Rebuilt on every call from the current font name, so the heading follows a language
            // switch.
            heading.Font = new Font(Font.Name, 22f, FontStyle.Bold);
            text.Text = Strings.GetText("hero.text");
            radiation.Text = Strings.Upper(Strings.GetText("hero.radiation"));
            reportCaption.Text = Strings.Upper(Strings.GetText("hero.report"));
            language.Text = Strings.GetText("ui.language") + ": " + Strings.Name;
            settingsButton.Text = Strings.GetText("ui.settings");
            register.Text = Strings.GetText("reg.button");
            discord.Text = Strings.GetText("ui.discord");
            site.Text = Strings.GetText("ui.site");
            vulkan.Text = Strings.GetText("settings.vulkan");
            vulkanHint.Text = Strings.GetText("settings.vulkanHint", Dxvk.Version);
            fps.Text = Strings.GetText("settings.fps");
            fpsHint.Text = Strings.GetText("settings.fpsHint");
            folderButton.Text = Strings.GetText("settings.folder");
            verify.Text = Strings.GetText("settings.verify");
            verifyHint.Text = Strings.GetText("settings.verifyHint");
            restore.Text = Strings.GetText("settings.restore");
            languageHint.Text = Strings.GetText("ui.language") + " · " + Strings.GetText("settings.languageHint");
            logFile.Text = Strings.GetText("ui.logFile");
            close.Text = Strings.GetText("ui.close");
            // ShowState is run here as well, so the texts it owns are redone in the new language.
            ShowState();

            // The painted hero: grid lines, the swirl and the worn wordmark, behind the hero's texts.
            var picture = new Bitmap(hero.Width, hero.Height);
            using (var g = Graphics.FromImage(picture))
            using (var grid = new Pen(Theme.Grid))
            using (var swirl = Art.Swirl(280, 1.0))
            using (var font = new Font(Font.Name, 30f, FontStyle.Bold))
            using (var wordmark = Art.Worn(Strings.Upper(config.Title), font, Theme.Text))
            {
                g.Clear(Theme.Hero);
                // A grid with 32-pixel spacing over the whole bitmap.
                for (int x = 0; x < picture.Width; x += 32) g.DrawLine(grid, x, 0, x, picture.Height);
                for (int y = 0; y < picture.Height; y += 32) g.DrawLine(grid, 0, y, picture.Width, y);
                g.DrawImage(swirl, 650, 10);
                g.DrawImage(wordmark, 28, 28);
            }
            // The old image is disposed only after the panel holds the new one, so the panel never
            // paints a disposed bitmap.
            var old = hero.BackgroundImage;
            hero.BackgroundImage = picture;
            if (old != null) old.Dispose();
        }

        // The texts that follow the work, the link and the settings.
        void ShowState()
        {
            // The build and the server follow the settings of a verified feed.
            server.Text = Strings.GetText("ui.server") + ": " + core.Server;
            // Runs through Core for its values on every call, so it always shows the current
            // settings.
            build.Text = Strings.GetText("ui.build") + ": " + core.Settings.Build;
            renderer.Text = Strings.GetText("ui.renderer") + ": " + (core.Vulkan ? "DXVK " + Dxvk.Version : "DirectX 11");
            // Three cases: -2 shows checking, any other negative shows the link as down, and
            // otherwise the round trip in milliseconds.
            link.Text = ping == -2 ? Strings.GetText("ui.linkChecking") : ping < 0 ? Strings.GetText("ui.linkDown")
                : Strings.GetText("ui.linkActive") + " · " + Strings.GetText("ui.ping") + " " + ping + " " + Strings.GetText("ui.ms");
            state.Text = Strings.Upper(Strings.GetText(stateKey));
            // Error is red, ready is green, and every other state is amber.
            state.ForeColor = stateKey == "ui.stateError" ? Theme.Red : stateKey == "ui.stateReady" ? Theme.Green : Theme.Amber;
            footer.Text = Strings.Upper(Strings.GetText(footerKey));
            // A running job wins over the install case, so the button reads wait while busy.
            play.Text = Strings.Upper(Strings.GetText(working ? "btn.wait" : installNeeded ? "btn.install" : "btn.play"));
            // Only the buttons that start jobs are disabled; settings, registration and the web
            // links stay usable.
            play.Enabled = verify.Enabled = restore.Enabled = folderButton.Enabled = !working;
            gameFolder.Text = Strings.GetText("settings.gameFolder") + ": " + (core.Game ?? Strings.GetText("settings.notFound"));
            // While a total is known, ShowProgress owns the bar text, so it is left alone here.
            if (core.Progress.Total <= 0) barText.Text = Strings.GetText(barKey);
        }

        void PingServer()
        {
            // The host is everything before the last colon, so "localhost:7777" pings "localhost";
            // a server with no colon gives an empty host.
            string host = core.Server.Substring(0, Math.Max(0, core.Server.LastIndexOf(':')));
            // The ping runs on a pool task, so its two-second timeout never blocks the UI.
            Task.Factory.StartNew(() =>
            {
                // Stays -1 on a failed reply or on any exception, which shows the link as down.
                long result = -1;
                try
                {
                    using (var pinger = new Ping())
                    {
                        var reply = pinger.Send(host, 2000);
                        if (reply.Status == IPStatus.Success) result = reply.RoundtripTime;
                    }
                }
                catch { }
                // The result is stored and shown on the UI thread, since ping is read there.
                OnUi(() => { ping = result; ShowState(); });
            });
        }

        void ShowProgress()
        {
            var progress = core.Progress;
            long total = progress.Total, done = progress.Done;
            // Without a total, the bar and the speed baseline are reset, so the next download
            // starts from zero.
            if (total <= 0)
            {
                bar.Value = 0;
                lastDone = 0;
                barText.Text = Strings.GetText(barKey);
                return;
            }
            // In thousandths, clamped to the bar's range: 250 MB done of 1000 MB gives 250.
            bar.Value = (int)Math.Max(0, Math.Min(1000, done * 1000 / total));
            var now = DateTime.Now;
            // Speed is the bytes gained since the last tick over the elapsed seconds, floored at
            // zero if done goes down. For example, 5,000,000 bytes in 0.5 seconds gives 10,000,000
            // bytes per second, shown as "10.0".
            double seconds = (now - lastTime).TotalSeconds, speed = seconds > 0 ? Math.Max(0, done - lastDone) / seconds : 0;
            lastDone = done;
            lastTime = now;
            // The remaining time is the bytes left divided by that speed, or zero while the speed
            // is zero.
            barText.Text = progress.Stage + " · " + Strings.GetText("bar.size", Core.Gigabytes(done), Core.Gigabytes(total))
                + Environment.NewLine + Strings.GetText("bar.speed", (speed / 1e6).ToString("0.0"),
                    Duration(speed > 0 ? (total - done) / speed : 0));
        }

        /// <summary>
        /// Rounds up to whole seconds. Below a minute it shows seconds; below an hour it shows
        /// minutes rounded up, so 61 seconds gives (61+59)/60 = 2. From an hour on it shows hours
        /// and whole minutes, so 3725 seconds gives 1 and 2.
        /// </summary>
        static string Duration(double seconds)
        {
            long s = (long)Math.Ceiling(seconds);
            if (s < 60) return Strings.GetText("dur.s", s);
            if (s < 3600) return Strings.GetText("dur.m", (s + 59) / 60);
            return Strings.GetText("dur.hm", s / 3600, s % 3600 / 60);
        }

        void StartUp()
        {
            say(Strings.GetText("upd.checking"));
            var updater = new Updater(config, say);
            // Refresh is told whether to check online; a returned feed hands its client settings
            // to Core.
            var feed = updater.Refresh(!options.NoUpdate);
            if (feed != null) core.Use(feed.Client);
            // A new launcher is installed only when updates are allowed, this run is not already
            // the updated one, the feed is newer, and the install succeeds. It is then started,
            // and restart makes Finish close this window.
            if (!options.NoUpdate && !options.Updated && Updater.IsNewer(feed) && updater.Install(feed))
            {
                Process.Start(Application.ExecutablePath, Updater.RestartArguments(options));
                restart = true;
            }
        }

        /// <summary>
        /// Prepares the files and starts the game. Under DirectX it returns at once; disposing the
        /// Process releases only its handle.
        /// </summary>
        void Play()
        {
            core.Prepare();
            DateTime start = DateTime.Now;
            using (var game = core.StartGame())
            {
                // With DXVK, the job waits for the game to exit, so the window stays busy while
                // the game runs.
                if (!core.UsingDxvk) return;
                say(Strings.GetText("vk.watching"));
                game.WaitForExit();
                if (game.ExitCode == 0) return;
                // Only a failure that Core does not put down to something other than the renderer
                // makes it fall back to DirectX; the user must then press play again.
                string other = core.GameFailureNotRenderer(start);
                if (other != null)
                {
                    say(Strings.GetText("vk.otherFail", game.ExitCode, other));
                    return;
                }
                core.FallBackToDirectX();
                say(Strings.GetText("vk.failBack", game.ExitCode, Dxvk.LogFolder));
                say(Strings.GetText("vk.pressPlayDx"));
            }
        }

        // One piece of work at a time, then Core.Check for the state that follows it.
        void Work(Action job)
        {
            // A request made while a job runs is silently dropped.
            if (working) return;
            working = true;
            stateKey = "ui.stateBusy";
            footerKey = "footer.busy";
            barKey = "bar.working";
            ShowState();
            Task.Factory.StartNew(() =>
            {
                Exception failure = null;
                bool ready = false;
                try
                {
                    job();
                    // The state check is skipped when the window is about to close.
                    if (!restart && !stopping) ready = core.Check();
                }
                catch (Exception error) { failure = error; }
                // Both the outcome and any exception go back to the UI thread.
                OnUi(() => Finish(ready, failure));
            });
        }

        /// <summary>
        /// Clears working first. This lets the Close call below pass OnFormClosing and lets the
        /// retry below start a new job.
        /// </summary>
        void Finish(bool ready, Exception failure)
        {
            working = false;
            if (stopping || restart)
            {
                if (stopping) say(Strings.GetText("msg.stopped"));
                Close();
                return;
            }
            // An install is offered when no game was found and downloads are possible.
            installNeeded = core.Game == null && core.CanDownload;
            stateKey = installNeeded ? "ui.stateInstall" : "ui.stateReady";
            footerKey = "footer.ok";
            barKey = installNeeded ? "bar.notInstalled" : "bar.ready";
            // A cancelled job is not reported as an error.
            if (failure != null && !(failure is OperationCanceledException))
            {
                say(Strings.GetText("error", Program.Describe(failure)));
                stateKey = "ui.stateError";
                footerKey = "footer.error";
            }
            ShowState();
            // When Core could not write to the game folder, the user may pick another one: an
            // install folder when downloads are possible, otherwise a game folder. The job then
            // moves there and plays.
            if (failure is NoWriteAccess
                && Ask(Strings.GetText("msg.noWrite", core.Game), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string folder = core.CanDownload ? AskInstallFolder() : ChooseFolder(null);
                if (folder != null) Work(() => { core.SetInstallFolder(folder, true); Play(); });
            }
        }

        void PlayClick(object sender, EventArgs e) { Work(Play); }

        void ShowSettings(bool show)
        {
            settings.Visible = show;
        }

        /// <summary>
        /// A folder that already holds the game is adopted after Core forgets the old one.
        /// Otherwise a download into it is offered, or, when downloads are impossible, a message
        /// names the expected executable path.
        /// </summary>
        void PickGameFolder()
        {
            string folder = ChooseFolder(null);
            if (folder == null) return;
            if (Core.IsGameFolder(folder))
            {
                core.Forget();
                Work(() => core.UseFolder(folder));
            }
            else if (core.CanDownload)
            {
                if (Ask(Strings.GetText("msg.folderNoGame", folder, Core.Gigabytes(core.Settings.DownloadTotal)),
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Work(() => { core.SetInstallFolder(folder, true); Play(); });
            }
            else say(Strings.GetText("err.noExeIn", Core.RelativeBin));
        }

        void RestoreClick()
        {
            // The question names the current game folder, or the not-found text.
            if (Ask(Strings.GetText("msg.restoreQuestion", core.Game ?? Strings.GetText("settings.notFound")),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                Work(core.Restore);
        }

        void ChangeLanguage()
        {
            // A negative index or a code that Strings rejects leaves everything unchanged.
            if (languages.SelectedIndex < 0 || !Strings.Set(Strings.Codes[languages.SelectedIndex])) return;
            // Saved first, so the choice persists before the window is re-texted.
            Core.SavedLanguage = Strings.Code;
            say(Strings.GetText("lang.changed", Strings.Name));
            SetTexts();
        }

        void ShowRegistration()
        {
            // The dialog is modal and disposed once it closes; it shares Core, the log line writer
            // and the current font.
            using (var dialog = new RegistrationForm(core, say, Font))
                dialog.ShowDialog(this);
        }

        /// <summary>
        /// During a job, closing is cancelled. Without a progress total the user is only told to
        /// wait; with one, confirming sets stopping and cancels Core, and Finish then closes the
        /// window.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (working && !stopping)
            {
                e.Cancel = true;
                if (core.Progress.Total <= 0) Ask(Strings.GetText("msg.wait"), MessageBoxButtons.OK);
                else if (Ask(Strings.GetText("msg.stopQuestion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    stopping = true;
                    core.Cancel();
                    say(Strings.GetText("msg.stopping"));
                }
            }
            else if (working) e.Cancel = true;
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timers are disposed after the window has closed, so no more ticks reach disposed
            // controls.
            progressTimer.Dispose();
            pingTimer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
