/*
 * Runs the built launcher as a separate process through Stand.Run, mostly with -Quiet and no
 * window. Each test checks the exit code, the printed text and the files left in a scratch game
 * folder. Every test gets a fresh home folder and config, and the constructor resets Stand first.
 * The tests cover argument errors, patching and restoring, downloads and verification, second
 * clients, registration, feed failure, language choice and the DXVK fallback.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ObrelioEmuLauncher.Tests
{
    // Jobs 1 to 10: the built launcher without its window, as its users run it.
    public class CommandLineTests
    {
        readonly string home = Stand.Folder();
        readonly Config config = Stand.Config();

        public CommandLineTests() { Stand.Reset(); }

        string Exe(string game) { return Path.Combine(Stand.Bin(game), "obrelio.exe"); }

        [Fact]
        public void BadCommandLineSaysWhyAndExitsTwo()
        {
            var unknown = Stand.Run(home, "-Bogus", "-Quiet");
            // An unknown parameter exits with code 2 and names the parameter.
            Assert.Equal(2, unknown.Exit);
            Assert.Contains("ERROR: Unknown parameter: -Bogus", unknown.Output);
            // Options are matched in both the dash and slash forms; a bad -Server value also exits
            // with 2.
            var server = Stand.Run(home, "/quiet", "-Server", "nowhere");
            Assert.Equal(2, server.Exit);
            Assert.Contains(Strings.GetText("err.serverArg"), server.Output);
        }

        [Fact]
        public void NoStartPatchesTheFoundGameAndKeepsTheOriginal()
        {
            string game = Stand.Game();
            var run = Stand.Run(home, "-NoStart", "-GameFolder", game, "-Quiet", "-NoUpdate");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Server: localhost:7777", run.Output);
            Assert.Contains("Files are ready", run.Output);
            // The patched executable must match the target hash, and the untouched original must
            // sit beside it with ".orig" added.
            Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(Exe(game)));
            Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Exe(game) + ".orig"));

            // The saved folder is found again without the option.
            Assert.Equal(0, Stand.Run(home, "-NoStart", "-Quiet", "-NoUpdate").Exit);

            // A folder without the game exits with 1.
            var empty = Stand.Run(home, "-NoStart", "-GameFolder", Stand.Folder(), "-Quiet", "-NoUpdate");
            Assert.Equal(1, empty.Exit);
            Assert.Contains("There is no game in", empty.Output);
        }

        [Fact]
        public void InstallDownloadsEveryFileThenPrepares()
        {
            Stand.DownloadServer();
            string game = Path.Combine(Stand.Folder(), "new");
            var run = Stand.Run(home, "-NoStart", "-Install", game, "-Quiet", "-NoUpdate");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Downloading the game: 0.0 GB from localhost.", run.Output);
            Assert.Contains("Game files downloaded and verified.", run.Output);
            // The executable is skipped here because it is patched after the download; it is
            // checked against the target hash below.
            foreach (var file in config.GameFiles.Where(f => !f.Path.EndsWith(".exe")))
                Assert.Equal(file.Sha256, Stand.Sha256(Path.Combine(game, file.Path)));
            Assert.Equal(config.RunFile.TargetSha256, Stand.Sha256(Exe(game)));
            Assert.Contains("Files are ready", run.Output);
        }

        [Fact]
        public void VerifyDownloadsDamagedFilesAgain()
        {
            Stand.DownloadServer();
            string game = Stand.Game(), resources = Path.Combine(game, "game", "resources.0.db");
            // The file is overwritten with the same length of 'x', so only its hash shows the
            // damage. The test expects GameFiles[1] to be this file.
            File.WriteAllText(resources, new string('x', (int)new FileInfo(resources).Length));
            var run = Stand.Run(home, "-NoStart", "-Verify", "-GameFolder", game, "-Quiet", "-NoUpdate");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Damaged game file(s): 1", run.Output);
            Assert.Equal(config.GameFiles[1].Sha256, Stand.Sha256(resources));

            // A second verify must find nothing left to repair.
            var again = Stand.Run(home, "-NoStart", "-Verify", "-GameFolder", game, "-Quiet", "-NoUpdate");
            Assert.Contains("All game files are intact.", again.Output);
        }

        [Fact]
        public void SecondClientGetsItsOwnMutex()
        {
            string game = Stand.Game();
            var run = Stand.Run(home, "-NoStart", "-Second", "-GameFolder", game, "-Quiet", "-NoUpdate");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Prepared: obrelio-2.exe", run.Output);
            byte[] first = File.ReadAllBytes(Exe(game)), second = File.ReadAllBytes(Path.Combine(Stand.Bin(game), "obrelio-2.exe"));
            // The mutex byte is 'S' in the first client and 'P' in the second. Once it is set
            // back, the files are equal, so that byte is the only difference.
            Assert.Equal((byte)'S', first[config.MutexOffset]);
            Assert.Equal((byte)'P', second[config.MutexOffset]);
            second[config.MutexOffset] = (byte)'S';
            Assert.Equal(first, second);
        }

        [Fact]
        public void RestorePutsTheOriginalBack()
        {
            string game = Stand.Game();
            // A second client is prepared first, so restore must also remove obrelio-2.exe.
            Stand.Run(home, "-NoStart", "-Second", "-GameFolder", game, "-Quiet", "-NoUpdate");
            var run = Stand.Run(home, "-Restore", "-GameFolder", game, "-Quiet");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Original restored: obrelio.exe", run.Output);
            Assert.Equal(config.RunFile.SourceSha256, Stand.Sha256(Exe(game)));
            Assert.Equal(new[] { "obrelio.exe" }, Directory.GetFiles(Stand.Bin(game)).Select(Path.GetFileName));
        }

        [Fact]
        public void RegistrationProbeChecksThenAsksTheServer()
        {
            Stand.RegisterServer();
            // The nickname is made unique per run from the home folder's name past its first 13
            // characters.
            string nickname = "probe" + Path.GetFileName(home).Substring(13);
            // The registration probe is driven only by the environment variable, which holds
            // email, nickname and password separated by pipes.
            var ok = Stand.Run(home, new Dictionary<string, string> { { "OBRELIO_LAUNCHER_REGISTER", nickname + "@example.com|" + nickname + "|secret-pass1" } });
            Assert.Equal("OK " + nickname, ok.Output.Trim());
            Assert.Equal(0, ok.Exit);

            // The same nickname with another email is refused as taken and exits with 1.
            var taken = Stand.Run(home, new Dictionary<string, string> { { "OBRELIO_LAUNCHER_REGISTER", "other" + nickname + "@example.com|" + nickname + "|secret-pass1" } });
            Assert.Equal("ERROR reg.nickname_taken", taken.Output.Trim());
            Assert.Equal(1, taken.Exit);

            // A one-letter nickname fails the rules.
            var rules = Stand.Run(home, new Dictionary<string, string> { { "OBRELIO_LAUNCHER_REGISTER", "a@example.com|x|secret-pass1" } });
            Assert.Equal("ERROR reg.nickname_invalid", rules.Output.Trim());
        }

        [Fact]
        public void UnreachableFeedLeavesTheBuiltInSettings()
        {
            // Mono cannot verify the feed's signature, so what runs here is the launcher's own handling
            // of a feed it cannot get.
            string game = Stand.Game();
            // Without -NoUpdate, the launcher tries the feed, falls back to its built-in settings
            // and still prepares the files.
            var run = Stand.Run(home, "-NoStart", "-GameFolder", game, "-Quiet");
            Assert.Equal(0, run.Exit);
            Assert.Contains("The update server is unavailable (", run.Output);
            Assert.Contains("Using the settings built into the launcher", run.Output);
            Assert.Contains("Obrelio" + System.Environment.NewLine, run.Output);
            Assert.Contains("Files are ready", run.Output);
        }

        [Fact]
        public void LanguageComesFromOptionThenEnvironmentThenSavedChoice()
        {
            string game = Stand.Game();
            File.WriteAllText(Path.Combine(home, "launcher-settings.json"), "{\"language\":\"polish\"}");
            var environment = new Dictionary<string, string> { { "OBRELIO_LAUNCHER_LANGUAGE", "russian" } };
            string[] args = { "-NoStart", "-GameFolder", game, "-Quiet", "-NoUpdate" };

            // Strings is switched in this process only to get each expected text. The option beats
            // the environment, the environment beats the saved choice, and the saved choice
            // applies alone.
            Strings.Set("german");
            Assert.Contains(Strings.GetText("nostart.done"), Stand.Run(home, environment, args.Concat(new[] { "-Language", "german" }).ToArray()).Output);
            Strings.Set("russian");
            Assert.Contains(Strings.GetText("nostart.done"), Stand.Run(home, environment, args).Output);
            Strings.Set("polish");
            Assert.Contains(Strings.GetText("nostart.done"), Stand.Run(home, args).Output);
            // English is restored so later tests that read English texts still match.
            Strings.Set("english");
        }

        [Fact]
        public void VulkanWithoutDxvkFallsBackToDirectX()
        {
            string game = Stand.Game();
            // With Vulkan asked for but DXVK unobtainable, the run still succeeds on DirectX 11
            // and leaves no obrelio-vk.exe.
            var run = Stand.Run(home, "-NoStart", "-Vulkan", "on", "-GameFolder", game, "-Quiet", "-NoUpdate");
            Assert.Equal(0, run.Exit);
            Assert.Contains("Could not download DXVK", run.Output);
            Assert.Contains("The game runs on DirectX 11.", run.Output);
            Assert.False(File.Exists(Path.Combine(Stand.Bin(game), "obrelio-vk.exe")));
        }
    }
}
