using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The launcher keeps its state in static places (the settings folder, the language), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObrelioEmuLauncher.Tests
{
    // What the tests share: the repository's folders, the stand-in servers, the built launcher under Mono.
    static class Stand
    {
        /// <summary>
        /// Static fields are set in the order written, so Root exists before Download is built from
        /// it, and Home exists before the static constructor publishes it.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string Download = Path.Combine(Root, "stubs", "download");
        // The in-process settings folder; Core reads it once, so it is set before Core is touched.
        public static readonly string Home = Folder();
        public static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObrelioEmuLauncher.exe");
        /// <summary>
        /// Every python server this process started, so that they can be killed at the end.
        /// </summary>
        static readonly List<Process> servers = new List<Process>();

        static Stand()
        {
            // The in-process launcher reads its settings folder from this variable, so the tests'
            // files land in Home.
            Environment.SetEnvironmentVariable("OBRELIO_LAUNCHER_HOME", Home);
            // A server may have exited already, so a failing Kill is ignored.
            EventHandler stop = (s, e) => { foreach (var server in servers) try { server.Kill(); } catch { } };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
        }

        static string FindRoot()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs"))) folder = folder.Parent;
            return folder.FullName;
        }

        public static string Folder()
        {
            // A random 8-hex-digit suffix gives every call its own folder under the temp path.
            string folder = Path.Combine(Path.GetTempPath(), "obrelio-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A clean settings folder and English, before each in-process test.
        public static void Reset()
        {
            // Empties Home but keeps the folder itself, since the environment variable points at
            // it.
            foreach (var file in Directory.GetFiles(Home)) File.Delete(file);
            foreach (var folder in Directory.GetDirectories(Home)) Directory.Delete(folder, true);
            Strings.Set("english");
        }

        // A game folder holding the stand-in game's files as the download server has them.
        public static string Game()
        {
            string game = Folder();
            foreach (var file in Directory.GetFiles(Path.Combine(Download, "game"), "*", SearchOption.AllDirectories))
            {
                // Cuts the Download prefix and its separator, keeping the game/... part; for
                // example Download/game/binaries/x64/obrelio.exe lands at
                // <folder>/game/binaries/x64/obrelio.exe.
                string target = Path.Combine(game, file.Substring(Download.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return game;
        }

        public static string Bin(string game) { return Path.Combine(game, "game", "binaries", "x64"); }

        public static string Sha256(string path)
        {
            // Lowercase hex with no dashes, the form the settings' hashes are compared in.
            using (var sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(File.ReadAllBytes(path))).Replace("-", "").ToLowerInvariant();
        }

        public static Config Config() { return ObrelioEmuLauncher.Config.Load(); }

        static bool Listening(int port)
        {
            // A connection that succeeds means something is listening on that loopback port.
            try { using (var client = new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        static void Serve(int port, string arguments)
        {
            // A server already listening, from an earlier test or started by hand, is reused.
            if (Listening(port)) return;
            // Its output goes to pipes of this process and is dropped, so it never holds the runner's output open.
            var server = Process.Start(new ProcessStartInfo("python3", arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = Root,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            servers.Add(server);
            // Waits up to 100 × 100 ms = 10 s for the port and carries on even if it never opens;
            // a later step then fails on its own.
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
        }

        // The stand-in download server of the README.
        public static void DownloadServer() { Serve(8181, "-m http.server 8181 --bind 127.0.0.1 --directory stubs/download"); }

        public static void RegisterServer(int port = 7443, int daily = 1000)
        {
            Serve(port, "stubs/register_server.py --port " + port + " --daily " + daily);
        }

        public sealed class Result
        {
            public int Exit;
            public string Output;
        }

        // The built launcher as its users run it: under Mono, with its settings folder in home.
        public static Result Run(string home, IDictionary<string, string> environment, params string[] args)
        {
            // The arguments are quoted by the launcher's own Updater.Quote.
            var info = new ProcessStartInfo("mono", "\"" + Exe + "\" " + Updater.Quote(args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            info.EnvironmentVariables["OBRELIO_LAUNCHER_HOME"] = home;
            // MONO_IOMAP=all lets mono match file names that differ in case or separator.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Removing the language and register variables and setting LANG=C keeps the outer
            // environment from changing the launcher's language or behaviour; a test's own
            // environment entries are applied after, so they win.
            info.EnvironmentVariables.Remove("OBRELIO_LAUNCHER_LANGUAGE");
            info.EnvironmentVariables.Remove("OBRELIO_LAUNCHER_REGISTER");
            info.EnvironmentVariables["LANG"] = "C";
            if (environment != null) foreach (var pair in environment) info.EnvironmentVariables[pair.Key] = pair.Value;
            using (var process = Process.Start(info))
            {
                // Reads all output before waiting, so a full output pipe cannot block the
                // launcher; it then gets up to 120 s to exit.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "the launcher did not end");
                return new Result { Exit = process.ExitCode, Output = output };
            }
        }

        public static Result Run(string home, params string[] args) { return Run(home, null, args); }

        public static void Until(Func<bool> done, string what, int seconds = 60)
        {
            // Polls every 100 ms and fails with the given description once the deadline passes.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "waited in vain for " + what);
                Thread.Sleep(100);
            }
        }
    }

    // A small HTTP server of the test's own, for what the stand-in server does not do: honour or ignore
    // Range, answer slowly, send damaged bytes or nothing.
    sealed class FileServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Url reads the port it chose.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<string, byte[]> body;
        /// <summary>
        /// Each connection is answered on its own thread, so entries are added under a lock.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public bool HonourRange = true;
        public int Delay;    // milliseconds between bytes

        public FileServer(Func<string, byte[]> body)
        {
            this.body = body;
            listener.Start();
            // A background thread, so a server that is never disposed does not keep the process
            // alive.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        // The stand-in download server's files, as they are.
        public FileServer() : this(path =>
        {
            string file = Path.Combine(Stand.Download, path.TrimStart('/'));
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }) { }

        public string Url { get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"; } }

        void Accept()
        {
            try
            {
                while (true)
                {
                    // Blocks until a client connects; Dispose stops the listener, and the
                    // exception this raises ends the loop.
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Answer(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            try
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                // The path is the second word of the request line, as in "GET /feed.json
                // HTTP/1.1".
                string path = reader.ReadLine().Split(' ')[1], line;
                long from = 0;
                // Reads headers up to the blank line; only an open-ended range such as "bytes=20-"
                // is read, giving its start.
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    if (line.StartsWith("Range: bytes=", StringComparison.OrdinalIgnoreCase))
                        from = long.Parse(line.Substring(13).TrimEnd('-'));
                // The range is logged before HonourRange is applied, so an ignored range still
                // shows as "from 20".
                lock (Requests) Requests.Add(path + (from > 0 ? " from " + from : ""));
                // The path is unescaped before it goes to the body function.
                byte[] data = body(Uri.UnescapeDataString(path));
                if (data == null)
                {
                    Send(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    return;
                }
                if (!HonourRange) from = 0;
                // A honoured range gives 206 and the remaining length; for 100 bytes from 20 that
                // is 80.
                Send(stream, (from > 0 ? "HTTP/1.1 206 Partial Content" : "HTTP/1.1 200 OK") + "\r\nContent-Length: "
                    + (data.Length - from) + "\r\nConnection: close\r\n\r\n");
                for (long i = from; i < data.Length; i++)
                {
                    // With Delay set, each byte is flushed and followed by a sleep, so the client
                    // sees a slow stream.
                    if (Delay > 0) { stream.Flush(); Thread.Sleep(Delay); }
                    stream.WriteByte(data[i]);
                }
            }
            catch (IOException) { }
        }

        static void Send(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose() { listener.Stop(); }
    }

    // One UI thread for the whole run, since Mono's Windows Forms keeps state across windows.
    static class Ui
    {
        static Control pump;

        static Ui()
        {
            // The thread must not touch this class's fields while its type initializer runs.
            var ready = new ManualResetEvent(false);
            // The handle is created on the new thread, which therefore owns it and runs its
            // message loop.
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                // Forces the handle to exist so that Invoke and BeginInvoke can reach this thread.
                created.CreateControl();
                ready.Set();
                // Pumps messages for the rest of the run; the thread is a background one, so it
                // does not keep the process alive.
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits until the control exists before any Get or Do can use it.
            ready.WaitOne();
            pump = created;
        }

        /// <summary>
        /// Runs read on the UI thread, waits for it, and returns its value.
        /// </summary>
        public static T Get<T>(Func<T> read) { return (T)pump.Invoke(read); }

        // Clicks and the like are queued, since some of them open a dialog and wait for it.
        public static void Do(Action action) { pump.BeginInvoke(action); }
    }

    // The window, created as Program creates it; the test acts on it on the UI thread.
    sealed class Window : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Asked = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public string Folder;

        /// <summary>
        /// Builds and shows MainForm on the UI thread, then waits up to 30 s for its Shown event.
        /// </summary>
        public Window(Config config, params string[] args)
        {
            var shown = new ManualResetEvent(false);
            Form = Ui.Get(() =>
            {
                var form = new MainForm(config, Options.Parse(args));
                // Every question is recorded and answered with Answer, without showing a dialog.
                form.Ask = (question, buttons) => { lock (Asked) Asked.Add(question); return Answer; };
                // The folder dialog is replaced by whatever Folder holds when it is asked.
                form.ChooseFolder = description => Folder;
                form.Shown += (s, e) => shown.Set();
                form.Show();
                return form;
            });
            Assert.True(shown.WaitOne(30000), "the window did not open");
        }

        public Window(params string[] args) : this(Stand.Config(), args) { }

        public T Get<T>(Func<T> read) { return Ui.Get(read); }

        public void Do(Action action) { Ui.Do(action); }

        public IEnumerable<Control> All(Control parent = null)
        {
            // Depth first, each control before its children, starting at the form when no parent
            // is given.
            foreach (Control child in (parent ?? Form).Controls)
            {
                yield return child;
                foreach (var inner in All(child)) yield return inner;
            }
        }

        public T Find<T>(string text) where T : Control
        {
            // Matches the exact text; First throws if no such control exists.
            return Get(() => All().OfType<T>().First(c => c.Text == text));
        }

        public string Report { get { return Get(() => All().OfType<TextBox>().First(t => t.Multiline).Text); } }

        /// <summary>
        /// The main button and the state label have no distinguishing text, so they are found by
        /// their position in the layout.
        /// </summary>
        public Button Main { get { return Get(() => All().OfType<Button>().First(b => b.Top == 372)); } }

        public string State { get { return Get(() => All().OfType<Label>().First(l => l.Top == 344 && l.Left == 620).Text); } }

        // Waits for the work to end and the state that Core.Check found.
        public void Idle(int seconds = 60)
        {
            var button = Main;
            // The work has ended once the main button is enabled and no longer shows the
            // upper-cased btn.wait text.
            Stand.Until(() => Get(() => button.Enabled && button.Text != Strings.Upper(Strings.GetText("btn.wait"))), "the work to end", seconds);
        }

        public bool Closed { get { return Get(() => Form.IsDisposed); } }

        public void Dispose()
        {
            Get(() =>
            {
                // Copies the list first, because disposing a form removes it from OpenForms; the 0
                // is only there because Get needs a value.
                foreach (var open in Application.OpenForms.Cast<Form>().ToArray()) open.Dispose();
                return 0;
            });
        }
    }
}
