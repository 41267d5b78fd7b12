/*
 * Keeps the launcher's settings and its own exe up to date from a signed feed. Refresh verifies
 * the cached feed.json, fetches a newer one when online, keeps the higher sequence and caches the
 * accepted text. Verify checks an ECDSA P-256 signature over the manifest text before reading any
 * field from it. After Refresh, IsNewer decides whether Install should download the new exe.
 * Install checks its size and hash and swaps it in by renaming. RemoveOld removes the renamed exe
 * on the next start, and RestartArguments builds the command line for running the new copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ObrelioEmuLauncher
{
    // feed.json is checked against the public key embedded in this exe, so replacing that file can
    // do nothing the built-in values could not already do.
    internal sealed class FeedManifest
    {
        /// <summary>
        /// Orders feeds; compared with the cached feed's value and with the built-in one.
        /// </summary>
        public long Sequence;
        public string LauncherVersion;
        public string LauncherFile;
        public string LauncherSha256;
        public long LauncherSize;
        public Config Client;
    }

    internal sealed class Updater
    {
        /// <summary>
        /// Supplies FeedUrl, FeedKey and the built-in Sequence.
        /// </summary>
        private readonly Config embedded;
        private readonly Action<string> say;

        public Updater(Config embedded, Action<string> say)
        {
            this.embedded = embedded;
            this.say = say;
            try { ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12; } catch { }
        }

        // The last verified feed from this PC's settings folder.
        private static string CacheFile { get { return Path.Combine(Core.SettingsFolder, "feed.json"); } }

        /// <summary>
        /// Both the URL and the key are needed; without them Refresh returns null and the built-in
        /// settings stay in use.
        /// </summary>
        public bool Enabled { get { return !string.IsNullOrEmpty(embedded.FeedUrl) && !string.IsNullOrEmpty(embedded.FeedKey); } }

        // Missing build and revision numbers count as zero.
        public static Version Own
        {
            get
            {
                var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
            }
        }

        /// <summary>
        /// Throws a LauncherError naming the part when the parsed value is not a
        /// Dictionary&lt;string, object&gt;.
        /// </summary>
        private static Dictionary<string, object> Map(object value, string what)
        {
            var map = value as Dictionary<string, object>;
            if (map == null) throw new LauncherError(Strings.GetText("feed.damaged", what));
            return map;
        }

        // Format 1: the serializations of manifest and signature travel unchanged inside envelope.
        private FeedManifest Verify(string text)
        {
            var envelope = Map(Config.Parse(text), "envelope");
            // The signature covers this exact string, so whitespace or key order inside it cannot
            // change after signing.
            string body = envelope.ContainsKey("manifest") ? envelope["manifest"] as string : null;
            string sig = envelope.ContainsKey("signature") ? envelope["signature"] as string : null;
            // A missing format counts as 0 and is rejected like any format other than 1.
            if (Convert.ToInt32(envelope.ContainsKey("format") ? envelope["format"] : 0) != 1 || body == null || sig == null)
                throw new LauncherError(Strings.GetText("feed.unknown"));
            // The key is the raw X coordinate followed by the raw Y coordinate, 32 bytes each.
            byte[] key = Convert.FromBase64String(embedded.FeedKey);
            var parameters = new ECParameters
            {
                Curve = ECCurve.NamedCurves.nistP256,
                Q = new ECPoint { X = key.Take(32).ToArray(), Y = key.Skip(32).Take(32).ToArray() }
            };
            using (var ecdsa = ECDsa.Create(parameters))
                if (!ecdsa.VerifyData(Encoding.UTF8.GetBytes(body), Convert.FromBase64String(sig), HashAlgorithmName.SHA256))
                    throw new LauncherError(Strings.GetText("feed.signature"));
            // Fields are read only after the signature holds. A missing key throws from the
            // dictionary indexer, and Refresh reports that like any other failure.
            var manifest = Map(Config.Parse(body), "manifest");
            var launcher = Map(manifest["launcher"], "launcher");
            return new FeedManifest
            {
                Sequence = Convert.ToInt64(manifest["sequence"]),
                LauncherVersion = Convert.ToString(launcher["version"]),
                LauncherFile = Convert.ToString(launcher["file"]),
                LauncherSha256 = Convert.ToString(launcher["sha256"]),
                LauncherSize = Convert.ToInt64(launcher["size"]),
                Client = Config.FromMap(Map(manifest["client"], "client"))
            };
        }

        // Online, when reachable, a verified feed replaces the cached one; a feed older than the cached one
        // or than the built-in values is not used.
        public FeedManifest Refresh(bool online)
        {
            if (!Enabled) return null;
            FeedManifest cached = null;
            string cachedText = null;
            try
            {
                if (File.Exists(CacheFile))
                {
                    cachedText = File.ReadAllText(CacheFile, Encoding.UTF8);
                    // The cache is verified again on every start and is not trusted just because
                    // it is stored locally.
                    cached = Verify(cachedText);
                }
            }
            catch (Exception error)
            {
                // A bad cache is not deleted; it is overwritten once a fresh feed is accepted.
                Log.Write("cached feed ignored: " + error.Message);
                cached = null;
            }
            FeedManifest feed = cached;
            if (online)
            {
                try
                {
                    string text;
                    using (var net = new Web { Encoding = Encoding.UTF8 })
                        text = net.DownloadString(new Uri(new Uri(embedded.FeedUrl), "feed.json"));
                    var fresh = Verify(text);
                    // An equal sequence is accepted, so a re-signed feed with the same number
                    // replaces the cache.
                    if (cached != null && fresh.Sequence < cached.Sequence)
                        say(Strings.GetText("feed.older"));
                    else
                    {
                        feed = fresh;
                        // The file is written only when the text changed.
                        if (text != cachedText)
                        {
                            Directory.CreateDirectory(Core.SettingsFolder);
                            File.WriteAllText(CacheFile, text, new UTF8Encoding(false));
                        }
                    }
                }
                catch (WebException error)
                {
                    // Offline, the cached feed stays in use if there is one.
                    say(Strings.GetText(cached != null ? "feed.offlineCached" : "feed.offlineBuiltIn", error.Message));
                }
                catch (Exception error)
                {
                    // A bad signature or damaged JSON is reported, and the cached feed is kept.
                    say(Program.Describe(error));
                }
            }
            // A launcher ahead of the feed keeps its own values: the feed is what is being corrected.
            if (feed != null && feed.Sequence < embedded.Sequence) return null;
            return feed;
        }

        public static bool IsNewer(FeedManifest feed)
        {
            Version version;
            // A missing or unparsable version never counts as newer.
            if (feed == null || !Version.TryParse(feed.LauncherVersion, out version)) return false;
            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0)) > Own;
        }

        private static string Sha256(string path)
        {
            using (var sha = SHA256.Create())
            using (var stream = File.OpenRead(path))
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
        }

        // Returns false where nothing was written, which a folder needing elevation produces.
        // The old exe is left for next launch: Windows will not unlink while the process still runs.
        public bool Install(FeedManifest feed)
        {
            string current = Application.ExecutablePath;
            string fresh = current + ".new";
            string old = current + ".old";
            // LauncherFile is resolved relative to FeedUrl.
            var source = new Uri(new Uri(embedded.FeedUrl), feed.LauncherFile);
            say(Strings.GetText("upd.downloading", feed.LauncherVersion));
            // WebClient wraps a failure to create the local file in a WebException, which is why
            // the inner exception is inspected.
            try { using (var net = new Web()) net.DownloadFile(source, fresh); }
            catch (WebException error)
            {
                if (error.InnerException is UnauthorizedAccessException)
                {
                    say(Strings.GetText("upd.noWrite", feed.LauncherVersion, source));
                    return false;
                }
                throw;
            }
            // Size is checked first, the hash only if the size matches; either mismatch deletes
            // the .new file.
            if (new FileInfo(fresh).Length != feed.LauncherSize
                || !string.Equals(Sha256(fresh), feed.LauncherSha256, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(fresh);
                throw new LauncherError(Strings.GetText("upd.mismatch"));
            }
            // A leftover .old from an update whose cleanup never finished would block the rename.
            if (File.Exists(old)) File.Delete(old);
            File.Move(current, old);
            File.Move(fresh, current);
            say(Strings.GetText("upd.done", feed.LauncherVersion));
            return true;
        }

        // The previous exe may still be locked for a moment, so deleting it is retried.
        public static void RemoveOld()
        {
            string old = Application.ExecutablePath + ".old";
            if (!File.Exists(old)) return;
            // Runs in the background so startup does not wait for it.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Gives up after about 5 s; the next launch tries again.
                for (int i = 0; i < 20; i++)
                {
                    try { File.Delete(old); break; }
                    catch { Thread.Sleep(250); }
                }
            });
        }

        // argv order must reach the new process unchanged; Process.Start joins these into one line.
        public static string Quote(IEnumerable<string> args)
        {
            // a b becomes "a b"; say "hi" becomes "say \"hi\"", with the quotes escaped by
            // backslashes; C:\dir\ becomes "C:\dir\\"; an empty argument becomes "".
            return string.Join(" ", args.Select(arg =>
                arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0
                    ? arg
                    // Backslashes before a quote or the closing quote are doubled, so they stay literal.
                    : "\"" + Regex.Replace(Regex.Replace(arg, @"(\\*)""", @"$1$1\"""), @"(\\+)\z", "$1$1") + "\""));
        }

        public static string RestartArguments(Options options)
        {
            // Program's RunUpdated adds -Quiet after these.
            return Quote(options.Arguments.Concat(new[] { "-Updated" }));
        }

        // Bounds connect and each read, and bypasses any cache.
        internal sealed class Web : WebClient
        {
            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = base.GetWebRequest(address);
                // 15 s for the connection and response; reads get 30 s each below.
                request.Timeout = 15000;
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                var http = request as HttpWebRequest;
                if (http != null)
                {
                    http.ReadWriteTimeout = 30000;
                    // The user agent carries this exe's own version.
                    http.UserAgent = "ObrelioEmuLauncher/" + Updater.Own;
                }
                return request;
            }
        }
    }
}
