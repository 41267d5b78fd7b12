using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ObrelioEmuLauncher
{
    internal static class Program
    {
        // Anything that fits one line in a MessageBox or a -Quiet send.
        public static string Describe(Exception error)
        {
            if (error is LauncherError) return error.Message;
            if (error is UnauthorizedAccessException || error is IOException)
                return Strings.GetText("err.files", error.Message);
            return error.GetType().Name + ": " + error.Message;
        }

        // Lets the user pick the game folder; null means the dialog was cancelled.
        public static string AskFolder(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog
            {
                Description = Strings.GetText("ask.folder"),
                ShowNewFolderButton = false
            })
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.SelectedPath : null;
        }

        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The environment, then the saved choice, then the system culture pick the language.
            bool chosen = Strings.Set(Environment.GetEnvironmentVariable("OBRELIO_LAUNCHER_LANGUAGE"))
                       || Strings.Set(Core.SavedLanguage)
                       || Strings.Set(Strings.FromCulture());
            Options options;
            Config config;
            try
            {
                options = Options.Parse(args);
                config = Config.Load();
                // The config language applies only when none of the three sources before it was
                // usable.
                if (!chosen) Strings.Set(config.Localization);
                // A language given on the command line wins over all others.
                if (options.Language != null) Strings.Set(options.Language);
            }
            catch (Exception error)
            {
                // Options failed to parse or were never reached, so -Quiet is found by scanning
                // the raw arguments, with either a - or a / prefix.
                if (args.Any(arg => arg.TrimStart('-', '/').Equals("quiet", StringComparison.OrdinalIgnoreCase)))
                    try
                    {
                        using (var output = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)))
                            output.WriteLine(Strings.GetText("error", Describe(error)));
                    }
                    catch { }
                else
                    MessageBox.Show(Describe(error), "Obrelio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit code 2 means the launcher could not start; 1 is kept for a failed run.
                return 2;
            }
            Log.Start();
            string probe = Environment.GetEnvironmentVariable("OBRELIO_LAUNCHER_REGISTER");
            // A registration probe returns before the old exe is cleaned up or anything else runs.
            if (!string.IsNullOrEmpty(probe)) return Registration.RunTest(config, options, probe);
            Updater.RemoveOld();
            if (options.Restore || options.NoStart)
                return RunWithoutWindow(config, options);
            Application.Run(new MainForm(config, options));
            return 0;
        }

        // Progress is reported into memory and echoed to standard output, so a caller can tell what
        // happens while it waits; the result is also a MessageBox unless -Quiet says not to.
        private static int RunWithoutWindow(Config config, Options options)
        {
            var lines = new StringBuilder();
            TextWriter output = null;
            try { output = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true }; }
            catch { }
            // The progress timer says its lines from another thread.
            Action<string> say = line =>
            {
                Log.Write(line);
                lock (lines)
                {
                    lines.AppendLine(line);
                    if (output != null) try { output.WriteLine(line); } catch { }
                }
            };

            var core = new Core(config, options, say);
            core.AskFolder = () => AskFolder(null);
            int exit = 0;
            long lastShown = -1;
            var ticker = new System.Threading.Timer(_ =>
            {
                var state = core.Progress;
                long total = state.Total, done = state.Done;
                // Nothing is printed before a total is known, or when no bytes have moved since
                // the last line every 10 seconds.
                if (total <= 0 || done == lastShown) return;
                lastShown = done;
                say(Strings.GetText("progress.line", state.Stage, Core.Gigabytes(done), Core.Gigabytes(total)));
            }, null, 10000, 10000);
            try
            {
                var updater = new Updater(config, say);
                // Restore never goes online for the feed.
                var feed = updater.Refresh(!options.NoUpdate && !options.Restore);
                if (feed != null) core.Use(feed.Client);
                say(core.Settings.Title);
                // A disabled or unreachable feed never reports a newer launcher.
                if (!options.NoUpdate && !options.Updated && !options.Restore && Updater.IsNewer(feed)
                    && updater.Install(feed))
                    exit = RunUpdated(options, say);
                else if (options.Restore) core.Restore();
                else
                {
                    core.Prepare();
                    say(Strings.GetText("server.line", core.Server));
                    say(Strings.GetText("nostart.done"));
                }
            }
            catch (Exception error)
            {
                say(Strings.GetText("error", Describe(error)));
                exit = 1;
            }
            finally { ticker.Dispose(); }
            if (!options.Quiet)
                MessageBox.Show(lines.ToString(), "Obrelio", MessageBoxButtons.OK,
                    exit == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            return exit;
        }

        // -Updated makes the new copy skip its own check, and whatever it prints is what this copy
        // reports as though from itself.
        private static int RunUpdated(Options options, Action<string> say)
        {
            // -Quiet stops the child showing its own MessageBox; its output is relayed line by
            // line through say instead.
            var info = new ProcessStartInfo(Application.ExecutablePath,
                Updater.RestartArguments(options) + " -Quiet")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (var child = Process.Start(info))
            {
                string line;
                while ((line = child.StandardOutput.ReadLine()) != null) say(line);
                child.WaitForExit();
                return child.ExitCode;
            }
        }
    }
}
