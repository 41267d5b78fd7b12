/*
 * Loads the launcher's settings from a JSON resource embedded in the executable, and parses the
 * command line into Options. Config.Load reads the resource and hands the deserialised map to
 * FromMap for the game, patch and download entries. It then adds the update-feed fields, which
 * only the embedded copy carries. ReadMap, WriteMap and SetKey keep small JSON files on disk as
 * key-value maps through the same serializer. Options.Parse walks the arguments once and checks
 * the server value only after the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace ObrelioEmuLauncher
{
    // Things that don't involve any user interface.
    class LauncherError : Exception
    {
        /// <summary>
        /// Base for failures whose message is meant for the user; the text goes to Exception
        /// unchanged.
        /// </summary>
        public LauncherError(string message) : base(message) { }
    }

    sealed class NoWriteAccess : LauncherError
    {
        public NoWriteAccess(string folder) : base(Strings.GetText("err.noWrite", folder)) { }
    }

    /// <summary>
    /// One entry of the settings' files list. InPlace and Run are true only for a real JSON true,
    /// and Ops stays the raw deserialised array, not interpreted here.
    /// </summary>
    sealed class PatchFile
    {
        public string Source;
        public string Target;
        public string SourceSha256;
        public string TargetSha256;
        public bool InPlace;
        public bool Run;
        public object[] Ops;
    }

    // A file of the full game download.
    sealed class GameFile
    {
        public string Path;
        public long Size;
        public string Sha256;
    }

    sealed class Config
    {
        public string Title;
        public string Build;
        public string Server;
        public string Localization;
        /// <summary>
        /// Required: FromMap reads it with no fallback, so a missing mutexOffset throws
        /// KeyNotFoundException rather than a LauncherError.
        /// </summary>
        public int MutexOffset;
        public string DownloadUrl;    // where the game can be downloaded from in full
        public long DownloadTotal;    // everything that has to be written to disk
        public int RegisterPort;
        public string RegisterCert;
        public string FeedUrl;        // where an update to this launcher is looked for
        /// <summary>
        /// FeedUrl, FeedKey and Sequence are filled only by Load; a Config built by FromMap alone
        /// leaves them null or 0.
        /// </summary>
        public string FeedKey;
        public long Sequence;

        public List<PatchFile> Files = new List<PatchFile>();
        public List<GameFile> GameFiles = new List<GameFile>();

        /// <summary>
        /// A port of 0 or below, or an absent or empty certSha256, turns registration off.
        /// </summary>
        public bool CanRegister { get { return RegisterPort > 0 && !string.IsNullOrEmpty(RegisterCert); } }

        public bool CanDownload { get { return DownloadUrl != null && GameFiles.Count > 0; } }

        // The first file marked to be run.
        public PatchFile RunFile
        {
            // First throws if no entry has Run set; FromMap checks this before returning a Config.
            get { return Files.First(f => f.Run); }
        }

        /// <summary>
        /// The limit is raised so a long settings or map document is not refused by the
        /// serializer's default limit.
        /// </summary>
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        // Reads a value from a deserialised document without a cast failure if it's missing.
        static string Text(Dictionary<string, object> map, string key)
        {
            object value;
            if (!map.TryGetValue(key, out value) || value == null) return null;
            // Non-string values become text, so a number 5 reads as "5"; a missing key and a JSON
            // null both give null.
            return Convert.ToString(value);
        }

        static bool Flag(Dictionary<string, object> map, string key)
        {
            object value;
            // Only a real JSON boolean counts: the string "true", the number 1 or a missing key
            // all give false.
            return map.TryGetValue(key, out value) && value is bool && (bool)value;
        }

        public static Config Load()
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("launcher.json"))
            {
                if (stream == null) throw new LauncherError(Strings.GetText("err.noSettings"));
                string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                var map = (Dictionary<string, object>)Json.DeserializeObject(text);
                Config result = FromMap(map);
                // Read here rather than in FromMap, so only the embedded settings supply these
                // fields.
                result.FeedUrl = Text(map, "feedUrl");
                result.FeedKey = Text(map, "feedKey");
                object sequence;
                if (map.TryGetValue("sequence", out sequence)) result.Sequence = Convert.ToInt64(sequence);
                return result;
            }
        }

        public static Config FromMap(Dictionary<string, object> root)
        {
            // title, build and server may be absent and stay null; localization falls back to
            // english.
            var config = new Config
            {
                Title = Text(root, "title"),
                Build = Text(root, "build"),
                Server = Text(root, "server"),
                Localization = Text(root, "localization") ?? "english",
                MutexOffset = Convert.ToInt32(root["mutexOffset"]),
            };
            // files must be an array of objects, each with an ops key, or the cast or lookup
            // throws.
            foreach (var entry in (object[])root["files"])
            {
                var file = (Dictionary<string, object>)entry;
                config.Files.Add(new PatchFile
                {
                    Source = Text(file, "source"),
                    Target = Text(file, "target"),
                    SourceSha256 = Text(file, "sourceSha256"),
                    TargetSha256 = Text(file, "targetSha256"),
                    InPlace = Flag(file, "inPlace"),
                    Run = Flag(file, "run"),
                    Ops = (object[])file["ops"],
                });
            }
            if (!config.Files.Any(f => f.Run)) throw new LauncherError(Strings.GetText("err.noRunFile"));

            object register;
            // register is optional and ignored unless it is an object.
            if (root.TryGetValue("register", out register) && register is Dictionary<string, object>)
            {
                var reg = (Dictionary<string, object>)register;
                object port;
                if (reg.TryGetValue("port", out port)) config.RegisterPort = Convert.ToInt32(port);
                config.RegisterCert = Text(reg, "certSha256");
            }

            object download;
            // download is optional; when present, total and files are required, and each file is a
            // three-element array of path, size and SHA-256.
            if (root.TryGetValue("download", out download) && download is Dictionary<string, object>)
            {
                var dl = (Dictionary<string, object>)download;
                config.DownloadUrl = Text(dl, "url");
                config.DownloadTotal = Convert.ToInt64(dl["total"]);
                foreach (var entry in (object[])dl["files"])
                {
                    var item = (object[])entry;
                    // Any path containing two dots, even inside a name such as a..b, is rejected,
                    // as are drive-qualified and backslash paths: data/x.pak passes, but C:x or
                    // ../x throws.
                    string path = Convert.ToString(item[0]);
                    // A path may not lead out of the game folder.
                    if (path.Contains("..") || path.StartsWith("/") || path.Contains(":") || path.Contains("\\"))
                    {
                        throw new LauncherError(Strings.GetText("err.badSettings", path));
                    }
                    config.GameFiles.Add(new GameFile
                    {
                        Path = path,
                        Size = Convert.ToInt64(item[1]),
                        Sha256 = Convert.ToString(item[2]),
                    });
                }
            }
            return config;
        }

        public static object Parse(string text)
        {
            // Gives a Dictionary for a JSON object, an object[] for an array, or a plain value.
            return Json.DeserializeObject(text);
        }

        public static Dictionary<string, object> ReadMap(string path)
        {
            try
            {
                // Any failure, such as a missing file, bad JSON or a top level that is not an
                // object, gives null.
                return (Dictionary<string, object>)Json.DeserializeObject(File.ReadAllText(path, Encoding.UTF8));
            }
            catch
            {
                return null;
            }
        }

        public static void WriteMap(string path, Dictionary<string, object> map)
        {
            File.WriteAllText(path, Json.Serialize(map), new UTF8Encoding(false));
        }

        public static void SetKey(string path, string key, object value)
        {
            // Read-modify-write keeps the other keys, but an unreadable file is replaced by a map
            // holding only this key.
            var map = ReadMap(path) ?? new Dictionary<string, object>();
            map[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            WriteMap(path, map);
        }
    }

    sealed class Options
    {
        public bool Restore;
        public bool NoStart;
        public bool Second;
        public bool Quiet;
        public bool NoUpdate;
        public bool Updated;
        public bool Verify;
        public string GameFolder;
        public string Server;
        public string Install;     // a folder to install a fresh game into, rather than this one
        public string Language;
        public bool? Vulkan;       // null - play the game's own way
        public string[] Arguments;

        public static Options Parse(string[] args)
        {
            var options = new Options { Arguments = args };
            for (int i = 0; i < args.Length; i++)
            {
                // Any number of leading '-' or '/' is dropped, so -Quiet, --quiet and /QUIET match
                // the same option.
                var arg = args[i].TrimStart('-', '/');
                // -Arg=value as well as -Arg value.
                string inline = null;
                // Split on the first '=' only: -Server=a:1 gives arg Server and inline a:1.
                int eq = arg.IndexOf('=');
                if (eq >= 0)
                {
                    inline = arg.Substring(eq + 1);
                    arg = arg.Substring(0, eq);
                }
                // Matched without regard to case; a flag ignores any inline value, so -Quiet=no
                // still sets Quiet, and a repeated option overwrites the earlier value.
                switch (arg.ToLowerInvariant())
                {
                    case "restore":
                        options.Restore = true;
                        break;
                    case "nostart":
                        options.NoStart = true;
                        break;
                    case "second":
                        options.Second = true;
                        break;
                    case "quiet":
                        options.Quiet = true;
                        break;
                    case "noupdate":
                        options.NoUpdate = true;
                        break;
                    case "updated":
                        options.Updated = true;
                        break;
                    case "verify":
                        options.Verify = true;
                        break;
                    case "gamefolder":
                    case "server":
                    case "install":
                    case "language":
                        // Without '=', the next argument is taken even if it starts with '-', so
                        // -GameFolder -Quiet uses -Quiet as the folder.
                        string value = inline ?? Next(args, ref i, args[i]);
                        if (arg.ToLowerInvariant() == "server")
                        {
                            options.Server = value;
                        }
                        else if (arg.ToLowerInvariant() == "install")
                        {
                            options.Install = value;
                        }
                        else if (arg.ToLowerInvariant() == "language")
                        {
                            // Find is negative for an unknown language; the stored value is the
                            // entry of Codes at the found index, not the text as typed.
                            if (Strings.Find(value) < 0) throw new LauncherError(Strings.GetText("err.languageArg", string.Join(", ", Strings.Codes)));
                            options.Language = Strings.Codes[Strings.Find(value)];
                            // Applied at once, before the remaining arguments are read.
                            Strings.Set(options.Language);
                        }
                        else
                        {
                            options.GameFolder = value;
                        }
                        break;
                    case "vulkan":
                        // How the game is to be played: -Vulkan on, or -Vulkan off. Left alone, it
                        // plays its own way.
                        string mode = inline;
                        // Unlike the other value options, a following argument that starts with
                        // '-' or '/' is not taken here, so "-Vulkan -Quiet" means on.
                        if (mode == null && i + 1 < args.Length && !args[i + 1].StartsWith("-") && !args[i + 1].StartsWith("/")) mode = args[++i];
                        // A bare -Vulkan, or one followed by another option or by nothing, means
                        // on.
                        if (mode == null || mode.Equals("on", StringComparison.OrdinalIgnoreCase)) options.Vulkan = true;
                        else if (mode.Equals("off", StringComparison.OrdinalIgnoreCase)) options.Vulkan = false;
                        else throw new LauncherError(Strings.GetText("err.vulkanArg"));
                        break;
                    default:
                        throw new LauncherError(Strings.GetText("err.unknownArg", args[i], "-Restore, -NoStart, -GameFolder <folder>, -Install <folder>, -Verify, -Server <host:port>, -Second, -Quiet, -NoUpdate, -Vulkan on|off, -Language <" + string.Join("|", Strings.Codes) + ">"));
                }
            }
            // Checked after the loop, so only the last -Server given is validated.
            if (options.Server != null && !ValidServer(options.Server))
                throw new LauncherError(Strings.GetText("err.serverArg"));
            return options;
        }

        // host:port, with a port of at most 65535.
        static bool ValidServer(string server)
        {
            Match m = Regex.Match(server, @"^[A-Za-z0-9.-]{1,253}:(\d{1,5})$");
            return m.Success && int.Parse(m.Groups[1].Value) <= 65535;
        }

        static string Next(string[] args, ref int i, string arg)
        {
            // arg is the option as typed, quoted in the message when no value follows it.
            if (i + 1 >= args.Length) throw new LauncherError(Strings.GetText("err.argValue", arg));
            return args[++i];
        }
    }
}
