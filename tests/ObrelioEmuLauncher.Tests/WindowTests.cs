/*
 * Drives the launcher window through its real controls and checks what it shows, what it writes to
 * disk and the log left by each game start under userdata. Every test starts from Stand.Reset,
 * often saves a game folder for the window to find, then opens a Window with command-line flags.
 * Controls are read through window.Get and changed through window.Do. Idle or Stand.Until waits
 * for background work before anything is asserted. Questions the window asks are collected in
 * Asked, and Answer and Folder preset the replies it receives.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObrelioEmuLauncher.Tests
{
    // Jobs 11 to 18: the window, created as Program creates it and driven through its controls.
    public class WindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own Config.
        /// ClosingDuringADownloadAsksThenStops changes its DownloadUrl and passes it into the
        /// window; the other tests only read expected sizes and hashes from it.
        /// </summary>
        readonly Config config = Stand.Config();

        /// <summary>
        /// Runs before every test because of that per-test construction.
        /// OpensWithHeroTitleAndTheStateFound also calls Reset partway through, which drops the
        /// saved folder.
        /// </summary>
        public WindowTests() { Stand.Reset(); }

        /// <summary>
        /// The window shows headings, states and button captions in upper case, so expected texts
        /// are built the same way from the current language.
        /// </summary>
        static string Up(string key) { return Strings.Upper(Strings.GetText(key)); }

        static void SaveGame(string game)
        {
            // Writes a settings file holding only gameFolder, so the next window finds this game
            // without asking for a folder.
            File.WriteAllText(Path.Combine(Stand.Home, "launcher-settings.json"), "{\"gameFolder\":\"" + game + "\"}");
        }

        // The text of the newest game log, once the game has been started that many times.
        static string GameLog(int starts = 1)
        {
            // Game logs are files named Obrelio_*.log in userdata under Stand.Home.
            string logs = Path.Combine(Stand.Home, "userdata");
            Func<string[]> found = () => Directory.Exists(logs) ? Directory.GetFiles(logs, "Obrelio_*.log").OrderBy(f => f).ToArray() : new string[0];
            // Waits for exactly `starts` logs, and for every one to contain "-localization=", so a
            // log still being written is never read. For example, GameLog(2) after a second start
            // waits for both files.
            Stand.Until(() => found().Length == starts && found().All(f => File.ReadAllText(f).Contains("-localization=")), "the game's log");
            // The last file in name order is the one returned.
            return File.ReadAllText(found().Last());
        }

        [Fact]
        public void OpensWithHeroTitleAndTheStateFound()
        {
            // A saved, intact game makes the window open in the ready state.
            SaveGame(Stand.Game());
            // "-Second" is what adds " (second client)" to the title asserted below.
            using (var window = new Window("-NoUpdate", "-Second"))
            {
                window.Idle();
                Assert.Equal("Obrelio (second client)", window.Get(() => window.Form.Text));
                // The panel at the very top must carry a background image.
                Assert.NotNull(window.Get(() => window.All().OfType<Panel>().First(p => p.Top == 0).BackgroundImage));
                // Find's results are discarded, so these calls only check that a label with each
                // exact text is present.
                foreach (string text in new[] { "Server: localhost:7777", "Build: 0.14.2", "Renderer: DirectX 11", "Language: English",
                    Up("hero.tag"), Up("hero.kicker"), Strings.GetText("hero.title"), Up("hero.report"), Up("footer.ok") })
                    window.Find<Label>(text);
                // The ping line appears later than the rest, so it is polled instead of read right
                // after Idle.
                Stand.Until(() => window.Get(() => window.All().OfType<Label>().Any(l => l.Text.StartsWith("Link active · Ping "))), "the ping");
                Assert.Equal(Up("ui.stateReady"), window.State);
                Assert.Equal(Up("btn.play"), window.Get(() => window.Main.Text));
                Assert.Contains("Will be prepared: obrelio.exe", window.Report);
                // The worn wordmark reaches across the width its font measures.
                using (var font = new Font(window.Get(() => window.Form.Font.Name), 30f, FontStyle.Bold))
                using (var mark = Art.Worn("OBRELIO", font, Color.White))
                    Assert.InRange(Enumerable.Range(0, mark.Width).Last(x => Enumerable.Range(0, mark.Height).Any(y => mark.GetPixel(x, y).A > 0)),
                        mark.Width * 9 / 10, mark.Width);
            }
            // Clears the saved folder, so the next window finds no game and offers to install.
            Stand.Reset();
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                Assert.Equal(Up("ui.stateInstall"), window.State);
                Assert.Equal(Up("btn.install"), window.Get(() => window.Main.Text));
            }
            string damaged = Stand.Game();
            // Fills obrelio.exe with zeros of the expected size, so the size still matches and
            // only the content can reveal the damage.
            File.WriteAllBytes(Path.Combine(Stand.Bin(damaged), "obrelio.exe"), new byte[config.GameFiles[0].Size]);
            // "-GameFolder" hands the folder over directly instead of through the settings file.
            using (var window = new Window("-NoUpdate", "-GameFolder", damaged))
            {
                window.Idle();
                Assert.Equal(Up("ui.stateError"), window.State);
                Assert.Contains("obrelio.exe is not the file of the supported game build", window.Report);
            }
        }

        [Fact]
        public void PlayPreparesAndStartsTheGame()
        {
            string game = Stand.Game();
            SaveGame(game);
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                // Main is the primary button, which reads Play here.
                window.Do(() => window.Main.PerformClick());
                // The started game records its arguments in the log, which shows the server and
                // language the window passed.
                string log = GameLog();
                Assert.Contains("-server=localhost:7777", log);
                Assert.Contains("-localization=english", log);
                window.Idle();
                Assert.Contains("Prepared: obrelio.exe", window.Report);
                // Preparing turns obrelio.exe into the RunFile target; the restore test later
                // expects SourceSha256 back.
                Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(Path.Combine(Stand.Bin(game), "obrelio.exe")));
            }
        }

        [Fact]
        public void InstallAsksForAFolderAndDownloads()
        {
            // Serves the game files that the install downloads.
            Stand.DownloadServer();
            string game = Path.Combine(Stand.Folder(), "games");
            // Folder is the answer the window receives when it asks where to install.
            using (var window = new Window("-NoUpdate") { Folder = game })
            {
                window.Idle();
                window.Do(() => window.Main.PerformClick());
                window.Idle();
                // Exactly one question is asked: the install confirmation, formatted with "0.0".
                Assert.Equal(Strings.GetText("msg.installQuestion", "0.0"), window.Asked.Single());
                Assert.Contains("Game files downloaded and verified.", window.Report);
                Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(Path.Combine(Stand.Bin(game), "obrelio.exe")));
                Assert.Equal(Up("btn.play"), window.Get(() => window.Main.Text));
                Assert.Equal(Strings.GetText("bar.ready"), window.Find<Label>(Strings.GetText("bar.ready")).Text);
                // A finished install goes on to start the game, so a log must appear.
                GameLog();
            }
        }

        [Fact]
        public void ClosingDuringADownloadAsksThenStops()
        {
            // Delay slows every response, so the download is still running when the window is
            // closed.
            using (var server = new FileServer { Delay = 50 })
            {
                // Only this window gets the changed config; the others build their own.
                config.DownloadUrl = server.Url;
                string game = Stand.Folder();
                using (var window = new Window(config, "-NoUpdate", "-Install", game))
                {
                    window.Idle();
                    window.Do(() => window.Main.PerformClick());
                    // The progress label shows both a GB size and an MB/s speed once bytes are
                    // flowing.
                    Stand.Until(() => window.Get(() => window.All().OfType<Label>().Any(l => l.Text.Contains(" GB") && l.Text.Contains("MB/s"))), "the progress");

                    // Answering No to the stop question must keep the window open.
                    window.Answer = DialogResult.No;
                    window.Do(() => window.Form.Close());
                    Stand.Until(() => window.Asked.Count == 1, "the question");
                    Assert.False(window.Closed);

                    window.Answer = DialogResult.Yes;
                    window.Do(() => window.Form.Close());
                    // Stopping can take a while, so this wait gets 20 instead of the default
                    // limit.
                    Stand.Until(() => window.Closed, "the window to close", 20);
                    Assert.Equal(Strings.GetText("msg.stopQuestion"), window.Asked.Last());
                    // The unfinished download leaves its .part files in the folder.
                    Assert.True(Directory.GetFiles(game, "*.part", SearchOption.AllDirectories).Length > 0);
                }
            }
        }

        [Fact]
        public void SettingsAreKeptAndTheLanguageRetextsTheWindow()
        {
            SaveGame(Stand.Game());
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                window.Do(() => window.Find<Button>("Settings").PerformClick());
                window.Do(() => window.Find<CheckBox>(Strings.GetText("settings.vulkan")).Checked = true);
                window.Do(() => window.Find<CheckBox>(Strings.GetText("settings.fps")).Checked = true);
                // The report naming the new renderer shows the checkbox change was acted on.
                Stand.Until(() => window.Report.Contains(Strings.GetText("next.vulkan")), "the renderer switch");
                window.Find<Label>("Renderer: DXVK " + Dxvk.Version);
                // A fresh Core reads the saved settings, proving both choices were written; its
                // log lines are dropped.
                var core = new Core(config, Options.Parse(new string[0]), line => { });
                Assert.True(core.Vulkan);
                Assert.True(core.ShowFps);

                // Index 3 of the only combo box is the entry that yields "german", as the next
                // lines assert.
                window.Do(() => window.Get(() => window.All().OfType<ComboBox>().Single()).SelectedIndex = 3);
                // Strings.Code is the language shared by the whole process, so the wait watches it
                // directly.
                Stand.Until(() => Strings.Code == "german", "the language");
                Assert.Equal("german", Core.SavedLanguage);
                Assert.Contains(Strings.GetText("lang.changed", "Deutsch"), window.Report);
                Assert.Equal(Up("btn.play"), window.Get(() => window.Main.Text));
                // The close button is found under its German caption, which shows the window was
                // retexted in place.
                window.Find<Button>(Strings.GetText("ui.close"));
                window.Find<Label>(Strings.GetText("ui.language") + ": Deutsch");
            }
        }

        [Fact]
        public void SettingsVerifyRepairsAndRestorePutsTheOriginalBack()
        {
            Stand.DownloadServer();
            string game = Stand.Game(), resources = Path.Combine(game, "game", "resources.0.db");
            SaveGame(game);
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                // Playing first prepares obrelio.exe, so the restore below has something to undo.
                window.Do(() => window.Main.PerformClick());
                GameLog();
                window.Idle();
                // Same length but different content, so only the hash check can catch it.
                File.WriteAllText(resources, new string('x', (int)new FileInfo(resources).Length));
                window.Do(() => window.Find<Button>("Settings").PerformClick());
                // Verify must find the bad file and fetch it again from the download server.
                window.Do(() => window.Find<Button>(Strings.GetText("settings.verify")).PerformClick());
                Stand.Until(() => window.Report.Contains("Game files downloaded and verified."), "the repair");
                window.Idle();
                // The repaired resources file matches the second GameFiles entry.
                Assert.Equal(config.GameFiles[1].Sha256, Stand.Sha256(resources));

                window.Do(() => window.Find<Button>(Strings.GetText("settings.restore")).PerformClick());
                Stand.Until(() => window.Report.Contains("The game folder is back as it was."), "the restore");
                // Restore asks first, naming the game folder.
                Assert.Equal(Strings.GetText("msg.restoreQuestion", game), window.Asked.Last());
                Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Path.Combine(Stand.Bin(game), "obrelio.exe")));

                // A folder picked in the settings that holds no game is offered as the place to install.
                string other = Stand.Folder();
                // Set before the click, so the folder dialog returns the empty folder.
                window.Folder = other;
                window.Idle();
                window.Do(() => window.Find<Button>(Strings.GetText("settings.folder")).PerformClick());
                Stand.Until(() => window.Report.Contains("Game: " + other), "the install folder");
                window.Idle();
                // The question offers an install there, formatted with the folder and "0.0".
                Assert.Equal(Strings.GetText("msg.folderNoGame", other, "0.0"), window.Asked.Last());
                Assert.True(Core.IsGameFolder(other));
                // Two logs in total: one from the earlier Play and one from the start after this
                // install.
                GameLog(2);
            }
        }

        /// <summary>
        /// Clicks the account button and returns the RegistrationForm once it is listed among the
        /// open forms.
        /// </summary>
        RegistrationForm Dialog(Window window)
        {
            window.Do(() => window.Find<Button>(Strings.GetText("reg.button")).PerformClick());
            Stand.Until(() => window.Get(() => Application.OpenForms.OfType<RegistrationForm>().Any()), "the dialog");
            return window.Get(() => Application.OpenForms.OfType<RegistrationForm>().Single());
        }

        /// <summary>
        /// Returns the dialog's final message after one submission.
        /// </summary>
        static string Register(Window window, RegistrationForm dialog, string email, string nickname)
        {
            window.Do(() =>
            {
                // The last label holds the message; clearing it keeps a previous answer from being
                // read as this one.
                dialog.Controls.OfType<Label>().Last().Text = "";
                var boxes = dialog.Controls.OfType<TextBox>().ToArray();
                // The four text boxes are taken in order: email, nickname, password and its
                // repeat.
                boxes[0].Text = email;
                boxes[1].Text = nickname;
                boxes[2].Text = boxes[3].Text = "secret-pass1";
                dialog.Controls.OfType<Button>().First(b => b.Text == Strings.GetText("reg.submit")).PerformClick();
            });
            Label message = null;
            // Waits until the message is neither empty nor the sending text, which leaves the
            // server's answer.
            Stand.Until(() => window.Get(() => (message = dialog.Controls.OfType<Label>().Last()).Text) != ""
                && window.Get(() => message.Text) != Strings.GetText("reg.sending"), "the answer");
            return window.Get(() => message.Text);
        }

        [Fact]
        public void CreateAccountRegistersOnTheServer()
        {
            Stand.RegisterServer();
            // A random suffix keeps the nickname new on a server that keeps accounts between runs.
            string nickname = "win" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                var dialog = Dialog(window);
                string answer = Register(window, dialog, nickname + "@example.com", nickname);
                Assert.Equal(Strings.GetText("reg.ok", nickname, nickname + "@example.com"), answer);
                Assert.Contains(answer, window.Report);
                window.Do(() => dialog.Close());
                // Only the main window may remain open.
                Stand.Until(() => window.Get(() => Application.OpenForms.Count == 1), "the dialog to close");
            }
        }

        [Fact]
        public void CreateAccountShowsATakenNickname()
        {
            Stand.RegisterServer();
            string nickname = "win" + Guid.NewGuid().ToString("N").Substring(0, 8), detail;
            // Registers the nickname directly first; null here means success, so the window's
            // later attempt meets a nickname already taken.
            Assert.Null(Registration.Submit(config, config.Server, nickname + "@example.com", nickname, "secret-pass1", out detail));
            using (var window = new Window("-NoUpdate"))
            {
                window.Idle();
                var dialog = Dialog(window);
                // A one-letter nickname gets the invalid message.
                Assert.Equal(Strings.GetText("reg.nickname_invalid"), Register(window, dialog, "x@example.com", "x"));
                Assert.Equal(Strings.GetText("reg.nickname_taken"), Register(window, dialog, "other" + nickname + "@example.com", nickname));
                // The boxes are enabled again after an answer, so the user can correct and resend.
                Assert.True(window.Get(() => dialog.Controls.OfType<TextBox>().All(b => b.Enabled)));
                window.Do(() => dialog.Close());
                Stand.Until(() => window.Get(() => Application.OpenForms.Count == 1), "the dialog to close");
            }
        }

        [Fact]
        public void LinksOpenDiscordAndTheSite()
        {
            // Mono's shell execute first runs the address as a program below the current folder, so
            // a script standing there for each link records that the link was handed on.
            string folder = Stand.Folder(), opened = Path.Combine(folder, "opened"), current = Environment.CurrentDirectory;
            foreach (string url in new[] { Registration.DiscordUrl, Registration.SiteUrl })
            {
                // Collapsing "//" turns each address into a file path beneath the folder, where
                // the script is placed.
                string script = Path.Combine(folder, url.Replace("//", "/"));
                Directory.CreateDirectory(Path.GetDirectoryName(script));
                // Each script appends its own path to the opened file, proving the link was handed
                // on.
                File.WriteAllText(script, "#!/bin/sh\necho \"$0\" >> " + opened + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            }
            // Restored in finally, because the current folder is shared by the whole process.
            Environment.CurrentDirectory = folder;
            try
            {
                using (var window = new Window("-NoUpdate"))
                {
                    window.Do(() => window.Find<Button>("Discord").PerformClick());
                    Stand.Until(() => File.Exists(opened) && File.ReadAllText(opened).Contains("discord.gg/exampleinvite"), "Discord");
                    window.Do(() => window.Find<Button>("Website").PerformClick());
                    Stand.Until(() => File.ReadAllText(opened).Contains("game-portal.example"), "the site");
                }
            }
            finally { Environment.CurrentDirectory = current; }
        }

        [Fact]
        public void StartUpChecksForAnUpdateThenTheGame()
        {
            // Mono cannot verify the feed, so the window goes on with its built-in settings.
            SaveGame(Stand.Game());
            // Without "-NoUpdate" the window checks for an update before looking at the game.
            using (var window = new Window())
            {
                window.Idle();
                string report = window.Report;
                // The update check is the first thing reported.
                Assert.StartsWith(Strings.GetText("upd.checking"), report);
                Assert.Contains("Using the settings built into the launcher", report);
                Assert.Equal(Up("ui.stateReady"), window.State);
            }
        }
    }
}
