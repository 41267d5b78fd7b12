/*
 * Checks the launcher's rules through each part's own entry points: option parsing, settings
 * validation, patching, checks, downloads, feed handling, registration, strings and the log. Each
 * test builds its own Core, Downloader, Updater or Registration call on a fresh Config and the
 * shared Stand helpers. It then asserts either the result, the files left on disk, or the exact
 * LauncherError message. Messages a Core or Updater reports land in the said list, so tests can
 * match them too. The constructor resets the settings folder and language before every test,
 * because that state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ObrelioEmuLauncher.Tests
{
    // The rules, branches and error paths that the jobs rest on, through each part's own entry points.
    public class RuleTests
    {
        /// <summary>
        /// A fresh Config per test instance, so a test may change its fields (Files, MutexOffset,
        /// FeedUrl, RegisterPort) without touching other tests.
        /// </summary>
        readonly Config config = Stand.Config();
        /// <summary>
        /// Collects every message a Core or Updater reports through said.Add, in order; said.Last()
        /// is the newest one.
        /// </summary>
        readonly List<string> said = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty settings
        /// folder and English text.
        /// </summary>
        public RuleTests() { Stand.Reset(); }

        /// <summary>
        /// Parses args as the command line would and wires the messages into said.
        /// </summary>
        Core Core(params string[] args) { return new Core(config, Options.Parse(args), said.Add); }

        /// <summary>
        /// Fails the test unless the action throws a LauncherError, and returns its message for
        /// exact matching.
        /// </summary>
        static string Error(Action action) { return Assert.Throws<LauncherError>(action).Message; }

        /// <summary>
        /// The game executable's path inside a game folder made by Stand.Game.
        /// </summary>
        static string Exe(string game) { return Path.Combine(Stand.Bin(game), "obrelio.exe"); }

        [Fact]
        public void OptionsTakeEveryFormAndCheckOnlyTheLastServer()
        {
            // Mixes the /, -- and - prefixes, case changes, the name=value and name value forms,
            // and a bad first -Server that a later valid one replaces.
            var options = Options.Parse(new[] { "/quiet", "--NoStart", "-Server=bad", "-Server", "b.example:2", "-Vulkan", "-Verify", "-Language= German " });
            Assert.True(options.Quiet && options.NoStart && options.Verify);
            Assert.Equal("b.example:2", options.Server);
            Assert.Equal(true, options.Vulkan);
            // The value " German " is trimmed and lowercased before it is checked.
            Assert.Equal("german", options.Language);
            // -Vulkan=off gives false, while a bare -Vulkan gives true; with no -Vulkan at all the
            // value stays null.
            Assert.Equal(false, Options.Parse(new[] { "-Vulkan=off" }).Vulkan);
            // A following option is not taken as the -Vulkan value.
            var vulkan = Options.Parse(new[] { "-Vulkan", "-Quiet" });
            Assert.True(vulkan.Vulkan == true && vulkan.Quiet);
            // A value option takes the next argument even when it starts with '-'.
            Assert.Equal("-Quiet", Options.Parse(new[] { "-GameFolder", "-Quiet" }).GameFolder);
            Assert.Null(Options.Parse(new string[0]).Vulkan);
        }

        [Fact]
        public void OptionErrorsNameTheirRule()
        {
            // Each message names the rule that was broken; an unknown parameter's message begins
            // with the parameter as given.
            Assert.StartsWith("Unknown parameter: -Bogus", Error(() => Options.Parse(new[] { "-Bogus" })));
            Assert.Equal("-GameFolder needs a value.", Error(() => Options.Parse(new[] { "-GameFolder" })));
            Assert.Equal(Strings.GetText("err.vulkanArg"), Error(() => Options.Parse(new[] { "-Vulkan", "maybe" })));
            Assert.StartsWith("-Language: one of english, russian", Error(() => Options.Parse(new[] { "-Language", "klingon" })));
            // Only the last -Server is checked, and here its port 99999 is out of range.
            Assert.Equal(Strings.GetText("err.serverArg"), Error(() => Options.Parse(new[] { "-Server", "a.example:1", "-Server", "a.example:99999" })));
            // A server with no port is refused just like a bad port.
            Assert.Equal(Strings.GetText("err.serverArg"), Error(() => Options.Parse(new[] { "-Server", "a.example" })));
        }

        static Dictionary<string, object> Settings()
        {
            // Reads launcher.json again on each call, so every case changes its own copy of the
            // parsed map.
            return (Dictionary<string, object>)Config.Parse(File.ReadAllText(Path.Combine(Stand.Root, "src", "launcher.json")));
        }

        [Fact]
        public void ConfigRefusesNoRunFileAPathOutOfTheFolderAndAHalfRegister()
        {
            var noRun = Settings();
            ((Dictionary<string, object>)((object[])noRun["files"])[0])["run"] = "true";
            Assert.Equal(Strings.GetText("err.noRunFile"), Error(() => Config.FromMap(noRun)));

            // A parent step, an absolute path, a drive-relative path and a backslash path must
            // each be refused, and the message names the path.
            foreach (string path in new[] { "../evil.exe", "/etc/passwd", "c:game", "game\\x" })
            {
                var outside = Settings();
                ((object[])((object[])((Dictionary<string, object>)outside["download"])["files"])[1])[0] = path;
                Assert.Equal(Strings.GetText("err.badSettings", path), Error(() => Config.FromMap(outside)));
            }

            // Registration needs both a port and a certificate hash; removing either one turns
            // CanRegister off without an error.
            var portOnly = Settings();
            ((Dictionary<string, object>)portOnly["register"]).Remove("certSha256");
            Assert.False(Config.FromMap(portOnly).CanRegister);
            var certOnly = Settings();
            ((Dictionary<string, object>)certOnly["register"]).Remove("port");
            Assert.False(Config.FromMap(certOnly).CanRegister);
            Assert.True(Config.FromMap(Settings()).CanRegister);
        }

        [Fact]
        public void PatchRefusesDamagedOpsACopyOutOfRangeAndAWrongBuild()
        {
            // Three kinds of damage: an unknown op, a copy op that reaches past the source, and a
            // target hash that differs from what the patch builds.
            var cases = new Action<PatchFile>[]
            {
                file => file.Ops = new object[] { new object[] { "x", 1 } },
                file => file.Ops = new object[] { new object[] { "c", 0, 99999 } },
                file => file.TargetSha256 = new string('0', 64),
            };
            foreach (var damage in cases)
            {
                // A fresh Config keeps the undamaged entry, so Files[0] can be put back before the
                // next case.
                var good = Stand.Config();
                // Damages the shared config that Core uses, not the fresh copy.
                damage(config.Files[0]);
                string game = Stand.Game();
                Assert.Equal(Strings.GetText("err.damagedPatch"), Error(() => Core("-GameFolder", game).Prepare()));
                // After the refusal the executable still has its original hash and no backup
                // exists, so the refusal came before anything was written.
                Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Exe(game)));
                Assert.False(File.Exists(Exe(game) + ".orig"));
                config.Files[0] = good.Files[0];
            }
        }

        [Fact]
        public void PatchFindsTheOriginalInTheBackupOfAnInPlacePatch()
        {
            string game = Stand.Game();
            // The first Prepare patches in place and keeps the original as obrelio.exe.orig.
            Core("-GameFolder", game).Prepare();
            // Overwrites the patched executable with 100 zero bytes, so that only the backup still
            // holds the source.
            File.WriteAllBytes(Exe(game), new byte[100]);
            // The second Prepare rebuilds from the backup: the executable gets the target hash
            // again and the backup keeps the source hash.
            Core("-GameFolder", game).Prepare();
            Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(Exe(game)));
            Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Exe(game) + ".orig"));

            File.Delete(Exe(game) + ".orig");
            // With the backup gone, a file of the expected size but the wrong content must be
            // named as the wrong game build.
            File.WriteAllBytes(Exe(game), new byte[config.GameFiles[0].Size]);
            Assert.StartsWith("obrelio.exe is not the file of the supported game build (0.14.2)", Error(() => Core("-GameFolder", game).Prepare()));
        }

        [Fact]
        public void SecondCopyNeedsTheMutexNameWhereExpected()
        {
            string game = Stand.Game();
            // Points the mutex name's offset at a place where the test expects no mutex name, so
            // -Second must refuse and leave no obrelio-2.exe behind.
            config.MutexOffset = 0;
            Assert.Equal(Strings.GetText("err.mutex"), Error(() => Core("-GameFolder", game, "-Second").Prepare()));
            Assert.False(File.Exists(Path.Combine(Stand.Bin(game), "obrelio-2.exe")));
        }

        [Fact]
        public void CheckCountsABackupAsPresentAndUsesAnUnfinishedInstallFolder()
        {
            string game = Stand.Game();
            Core("-GameFolder", game).Prepare();
            said.Clear();
            // After an in-place Prepare the source exists only as the .orig backup, and Check must
            // still report the file as ready.
            Assert.True(Core("-GameFolder", game).Check());
            Assert.Contains("Ready: obrelio.exe", said);

            Stand.Reset();
            said.Clear();
            string unfinished = Stand.Folder();
            // Stores an empty folder as installFolder; a Core with no -GameFolder must take it as
            // its game folder.
            Config.SetKey(Path.Combine(Stand.Home, "launcher-settings.json"), "installFolder", unfinished);
            var core = Core();
            Assert.False(core.Check());
            Assert.Equal(unfinished, core.Game);
            // Both listed game files are missing, and their small sizes round to 0.0 GB.
            Assert.Contains("Missing game files: 2 (0.0 GB). “Play” downloads them.", said);
        }

        [Fact]
        public void GameFailureNotRendererReadsOnlyALogSinceTheStart()
        {
            var core = Core();
            var start = DateTime.Now.AddMinutes(-1);
            // No log folder yet, so nothing is reported.
            Assert.Null(core.GameFailureNotRenderer(start));
            string logs = Path.Combine(Stand.Home, "userdata"), log = Path.Combine(logs, "Obrelio_1.log");
            Directory.CreateDirectory(logs);
            File.WriteAllText(log, "all fine");
            Assert.Null(core.GameFailureNotRenderer(start));
            // A resource hash mismatch in a log written after start maps to the fail.resources
            // text.
            File.WriteAllText(log, "Resource hash mismatch: resources.0.db");
            Assert.Equal(Strings.GetText("fail.resources"), core.GameFailureNotRenderer(start));
            // Backdating the log to before start makes it ignored, even though its text still
            // matches.
            File.SetLastWriteTime(log, start.AddMinutes(-1));
            Assert.Null(core.GameFailureNotRenderer(start));
        }

        [Fact]
        public void RestoreDeletesABuiltFileThatIsNotInPlace()
        {
            string game = Stand.Game(), built = Path.Combine(Stand.Bin(game), "obrelio-patched.exe");
            // A separate target file with InPlace off: Prepare builds obrelio-patched.exe and
            // leaves obrelio.exe untouched, with no backup.
            config.Files[0].Target = "obrelio-patched.exe";
            config.Files[0].InPlace = false;
            Core("-GameFolder", game).Prepare();
            Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(built));
            Assert.False(File.Exists(Exe(game) + ".orig"));
            // Restore deletes the built file and reports it, and the original keeps its source
            // hash.
            Core("-GameFolder", game).Restore();
            Assert.False(File.Exists(built));
            Assert.Contains("Deleted: obrelio-patched.exe", said);
            Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Exe(game)));
        }

        /// <summary>
        /// Only the second game file, the resources database, so downloader tests move a single
        /// file.
        /// </summary>
        List<GameFile> Resources { get { return new List<GameFile> { config.GameFiles[1] }; } }

        /// <summary>
        /// Writes the first bytes of the served resources.0.db as target.part, standing for a
        /// download that stopped part way, and returns the final path.
        /// </summary>
        string Part(string game, int bytes)
        {
            string target = Path.Combine(game, "game", "resources.0.db");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // For example, bytes 20 leaves a 20-byte .part file next to the target.
            File.WriteAllBytes(target + ".part", File.ReadAllBytes(Path.Combine(Stand.Download, "game", "resources.0.db")).Take(bytes).ToArray());
            return target;
        }

        [Fact]
        public void DownloaderResumesAPartOrStartsOverWhereRangeIsIgnored()
        {
            // Runs once with a server that answers Range requests and once with one that ignores
            // them.
            foreach (bool honour in new[] { true, false })
            {
                using (var server = new FileServer { HonourRange = honour })
                {
                    // A .part holding 20 bytes is already there, so the downloader must ask for
                    // the rest from byte 20.
                    string game = Stand.Folder(), target = Part(game, 20);
                    var progress = new ProgressState();
                    new Downloader(server.Url, game, progress, () => false).Run(Resources);
                    // Either way the finished file has the right hash and the .part is gone: with
                    // Range it appends, without Range it starts the file over from the full 200
                    // answer.
                    Assert.Equal(config.GameFiles[1].Sha256, Stand.Sha256(target));
                    Assert.False(File.Exists(target + ".part"));
                    // A single request is expected in both runs; FileServer records "from 20"
                    // before it decides whether to honour the Range.
                    Assert.Equal(new[] { "/game/resources.0.db from 20" }, server.Requests);
                    // The test expects the progress total back at zero once Run returns.
                    Assert.Equal(0, progress.Total);
                }
            }
        }

        [Fact]
        public void DownloaderStopsOnAFileDamagedTwiceAndDoesNotRetryAMissingOne()
        {
            // Every request gets 51 zero bytes, which can never match the expected hash.
            using (var damaged = new FileServer(path => new byte[51]))
            {
                string game = Stand.Folder();
                Assert.Equal(Strings.GetText("err.hashTwice", "game/resources.0.db"),
                    Error(() => new Downloader(damaged.Url, game, new ProgressState(), () => false).Run(Resources)));
                // Two requests: one retry after the first hash mismatch, then the error.
                Assert.Equal(2, damaged.Requests.Count);
            }
            // A null body makes FileServer answer 404.
            using (var missing = new FileServer(path => null))
            {
                Assert.Equal(Strings.GetText("err.http", "game/resources.0.db", 404),
                    Error(() => new Downloader(missing.Url, Stand.Folder(), new ProgressState(), () => false).Run(Resources)));
                // An HTTP error is not retried, so exactly one request is made.
                Assert.Single(missing.Requests);
            }
        }

        [Fact]
        public void DownloaderRefusesWhenTheDiskIsTooSmall()
        {
            string game = Stand.Folder();
            // A size of 2^60 bytes is larger than any disk, so CheckSpace must refuse.
            var huge = new List<GameFile> { new GameFile { Path = "huge.db", Size = 1L << 60, Sha256 = "" } };
            // CheckSpace only compares sizes with free space; the unreachable URL is never
            // contacted.
            Assert.StartsWith("Not enough space on", Error(() => new Downloader("http://127.0.0.1:1/", game, new ProgressState(), () => false).CheckSpace(huge)));
            // The real resource file fits, so this call must not throw.
            new Downloader("http://127.0.0.1:1/", game, new ProgressState(), () => false).CheckSpace(Resources);
        }

        [Fact]
        public void UpdaterSaysWhatIsWrongWithAFeedAndKeepsTheBuiltInSettings()
        {
            // A format number that the updater is expected not to know, wrapped in an envelope
            // that is otherwise well formed.
            string feed = "{\"format\":2,\"manifest\":\"{}\",\"signature\":\"AA==\"}";
            // The lambda reads feed on each request, so changing feed later changes what the
            // server answers.
            using (var server = new FileServer(path => Encoding.UTF8.GetBytes(feed)))
            {
                config.FeedUrl = server.Url;
                var updater = new Updater(config, said.Add);
                // Refresh(false) returns null without making any request.
                Assert.Null(updater.Refresh(false));
                Assert.Empty(server.Requests);

                Assert.Null(updater.Refresh(true));
                Assert.Equal(Strings.GetText("feed.unknown"), said.Last());
                // A JSON array instead of an object must be reported as a damaged envelope.
                feed = "[1]";
                Assert.Null(updater.Refresh(true));
                Assert.Equal(Strings.GetText("feed.damaged", "envelope"), said.Last());
                // Only the two Refresh(true) calls reached the server.
                Assert.Equal(new[] { "/feed.json", "/feed.json" }, server.Requests);
            }
            // Port 1 on loopback is not listening, so the feed is unreachable and the built-in
            // settings stay in use.
            config.FeedUrl = "http://127.0.0.1:1/";
            Assert.Null(new Updater(config, said.Add).Refresh(true));
            Assert.StartsWith("The update server is unavailable (", said.Last());
            Assert.EndsWith("Using the settings built into the launcher.", said.Last());
        }

        [Fact]
        public void IsNewerComparesWithThisBuildAndRestartKeepsEachArgument()
        {
            // A missing manifest, an equal version and a version that is not a number are all
            // treated as not newer.
            Assert.False(Updater.IsNewer(null));
            Assert.True(Updater.IsNewer(new FeedManifest { LauncherVersion = "99.0" }));
            Assert.False(Updater.IsNewer(new FeedManifest { LauncherVersion = Updater.Own.ToString() }));
            Assert.False(Updater.IsNewer(new FeedManifest { LauncherVersion = "latest" }));

            // The folder with a space is quoted, each argument keeps its place, and -Updated is
            // appended.
            Assert.Equal("-GameFolder \"/tmp/a b\" -Quiet -Updated", Updater.RestartArguments(Options.Parse(new[] { "-GameFolder", "/tmp/a b", "-Quiet" })));
            // An empty argument becomes "", an embedded quote is escaped with a backslash, and c\
            // with nothing to quote stays as it is.
            Assert.Equal("\"\" \"a\\\"b\" c\\", Updater.Quote(new[] { "", "a\"b", "c\\" }));
        }

        [Fact]
        public void RegistrationChecksEachRuleInOrder()
        {
            // The nickname may use Cyrillic letters and an underscore.
            Assert.Null(Registration.Check("a@b.cd", "Игрок_1", "secret-pass1", "secret-pass1"));
            // The email is checked first, so its error wins even though the nickname and passwords
            // are also bad.
            Assert.Equal("reg.email_invalid", Registration.Check("a@b", "x", "", ""));
            // 123 letters plus "@b.cd" gives a 128-character address, which is refused.
            Assert.Equal("reg.email_invalid", Registration.Check(new string('a', 123) + "@b.cd", "nick", "secret-pass1", "secret-pass1"));
            // A two-letter nickname is too short.
            Assert.Equal("reg.nickname_invalid", Registration.Check("a@b.cd", "ab", "", ""));
            Assert.Equal("reg.nickname_invalid", Registration.Check("a@b.cd", "nick name", "", ""));
            // A password containing a space is refused, and so is the five-character "short".
            Assert.Equal("reg.password_invalid", Registration.Check("a@b.cd", "nick", "secret pass1", "secret pass1"));
            Assert.Equal("reg.password_invalid", Registration.Check("a@b.cd", "nick", "short", "short"));
            // The mismatch is checked only after each field passes its own rule.
            Assert.Equal("reg.mismatch", Registration.Check("a@b.cd", "nick", "secret-pass1", "secret-pass2"));
        }

        [Fact]
        public void SubmitMapsTheServersCodesAndRefusesAnotherCertificate()
        {
            Stand.RegisterServer();
            Stand.RegisterServer(7444, 0);
            // A random suffix keeps the account new on every run, since the server may still hold
            // accounts from earlier runs.
            string nickname = "rule" + Guid.NewGuid().ToString("N").Substring(0, 8), detail;
            // Success returns null and puts the nickname in detail.
            Assert.Null(Registration.Submit(config, "localhost:7777", nickname + "@example.com", nickname, "secret-pass1", out detail));
            Assert.Equal(nickname, detail);
            // Reusing the email with a new nickname maps to reg.email_taken.
            Assert.Equal("reg.email_taken", Registration.Submit(config, "localhost:7777", nickname + "@example.com", "x" + nickname, "secret-pass1", out detail));

            config.RegisterPort = 7444;
            // The server with daily limit 0 maps to reg.too_many.
            Assert.Equal("reg.too_many", Registration.Submit(config, "localhost:7777", "n" + nickname + "@example.com", "n" + nickname, "secret-pass1", out detail));

            config.RegisterPort = 7443;
            // A certificate hash that the server's certificate does not have makes the connection
            // fail, mapped to reg.network.
            config.RegisterCert = new string('0', 64);
            Assert.Equal("reg.network", Registration.Submit(config, "localhost:7777", "p" + nickname + "@example.com", "p" + nickname, "secret-pass1", out detail));
            // A server string without a port is also reported as reg.network.
            Assert.Equal("reg.network", Registration.Submit(config, "no-port", "q" + nickname + "@example.com", "q" + nickname, "secret-pass1", out detail));
        }

        [Fact]
        public void StringsFindTrimsAndIgnoresCaseAndSetKeepsTheLanguageOnABadCode()
        {
            // Find ignores surrounding spaces and case and returns the language's position in the
            // list.
            Assert.Equal(3, Strings.Find(" German "));
            Assert.Equal(3, Strings.Find("GERMAN"));
            // A culture code or a blank string is not a language name and gives -1.
            Assert.Equal(-1, Strings.Find("de"));
            Assert.Equal(-1, Strings.Find("   "));
            Assert.True(Strings.Set("turkish"));
            // A code that is not known returns false and keeps the language already set.
            Assert.False(Strings.Set("klingon"));
            Assert.Equal("turkish", Strings.Code);
            // Upper follows the set language's casing rules, so the Turkish upper case of i is the
            // dotted İ.
            Assert.Equal("İ", Strings.Upper("i"));
            // An unknown key is returned as it is, even when format arguments are given.
            Assert.Equal("no.such.key", Strings.GetText("no.such.key"));
            Assert.Equal("no.such.key", Strings.GetText("no.such.key", 1));
        }

        [Fact]
        public void FromCultureSkipsEnglish()
        {
            var thread = Thread.CurrentThread;
            CultureInfo ui = thread.CurrentUICulture, culture = thread.CurrentCulture;
            try
            {
                // The user interface culture is English, so the formatting culture pt-BR decides.
                thread.CurrentUICulture = new CultureInfo("en-US");
                thread.CurrentCulture = new CultureInfo("pt-BR");
                Assert.Equal("portuguese", Strings.FromCulture());
                thread.CurrentCulture = new CultureInfo("en-GB");
                // With both cultures English, no language is chosen.
                Assert.Null(Strings.FromCulture());
                thread.CurrentUICulture = new CultureInfo("uk-UA");
                // A user interface culture that is not English wins over the formatting culture.
                Assert.Equal("ukrainian", Strings.FromCulture());
            }
            finally
            {
                // Puts the thread's cultures back, since the test runner may run other tests on
                // this same thread.
                thread.CurrentUICulture = ui;
                thread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LogStartsFreshPastHalfAMegabyte()
        {
            string log = Path.Combine(Stand.Home, "launcher.log");
            // A log longer than 512 KiB is started over.
            File.WriteAllText(log, "old" + new string('x', 512 * 1024));
            Log.Start();
            // A fresh log begins with the "---- " start header.
            Assert.StartsWith("---- ", File.ReadAllText(log));
            File.WriteAllText(log, "old\r\n");
            Log.Start();
            Log.Write("new");
            // A short log is kept: the header is appended after the old text, and each line ends
            // with CRLF.
            Assert.StartsWith("old\r\n---- ", File.ReadAllText(log));
            Assert.EndsWith("new\r\n", File.ReadAllText(log));
        }
    }
}
