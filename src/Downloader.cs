/*
 * Downloads the given game files over HTTP into the game folder, resuming from leftover .part
 * files, checking each against its SHA-256 and only then moving it to its final name. CheckSpace
 * is meant to run before Run, since both work out the remaining bytes from the same .part lengths.
 * Run starts up to Parallel workers that take files from one locked queue and call Fetch. Fetch
 * retries Receive with growing pauses. ProgressState is the only state the workers share with
 * whatever displays progress; they raise and lower its byte count as data arrives or is thrown
 * away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace ObrelioEmuLauncher
{
    // Bytes moved and bytes in total, shared between the worker threads and the timers that show them.
    internal sealed class ProgressState
    {
        /// <summary>
        /// Goes down as well as up: discarded bytes are subtracted, so it can briefly fall below
        /// what is on disk.
        /// </summary>
        private long done;
        private long total;
        /// <summary>
        /// volatile so a timer thread reading Stage sees the latest string reference without a
        /// lock.
        /// </summary>
        private volatile string stage;

        /// <summary>
        /// Interlocked.Read keeps 64-bit reads whole in a 32-bit process.
        /// </summary>
        public long Done { get { return Interlocked.Read(ref done); } }
        public long Total { get { return Interlocked.Read(ref total); } }
        public string Stage { get { return stage; } }

        public void Begin(string what, long bytes)
        {
            Interlocked.Exchange(ref done, 0);
            Interlocked.Exchange(ref total, bytes);
            stage = what;
        }

        public void Add(long bytes) { Interlocked.Add(ref done, bytes); }
        public void Set(long bytes) { Interlocked.Exchange(ref done, bytes); }

        /// <summary>
        /// Sets total to zero so a reader that skips a zero or negative total stops reporting.
        /// </summary>
        public void End()
        {
            Interlocked.Exchange(ref total, 0);
            stage = null;
        }
    }

    // Pulls the files it is told about and nothing else. Files end up complete and checked on disk.
    internal sealed class Downloader
    {
        /// <summary>
        /// Four workers stay within the connection limit of at least eight that the constructor
        /// sets.
        /// </summary>
        public const int Parallel = 4;
        /// <summary>
        /// Network and disk errors are retried up to this many attempts per file; hash mismatches
        /// follow their own rule.
        /// </summary>
        private const int Attempts = 6;

        private readonly Uri baseUrl;
        private readonly string game;
        private readonly ProgressState progress;
        private readonly Func<bool> cancelled;

        public Downloader(string baseUrl, string game, ProgressState progress, Func<bool> cancelled)
        {
            this.baseUrl = new Uri(baseUrl);
            this.game = game;
            this.progress = progress;
            this.cancelled = cancelled;
            // OR-ing adds TLS 1.2 to the enabled protocols and keeps the others; a runtime that
            // rejects the value is ignored.
            try { ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12; } catch { }
            // Only raised, never lowered, so a larger limit set elsewhere stays.
            if (ServicePointManager.DefaultConnectionLimit < 8)
                ServicePointManager.DefaultConnectionLimit = 8;
        }

        /// <summary>
        /// File paths use '/'; "data/a.pak" becomes game\data\a.pak.
        /// </summary>
        private string Target(GameFile file) { return Path.Combine(game, file.Path.Replace('/', '\\')); }

        // Bytes saved under name.part by an earlier attempt; more than the size means nothing.
        private static long PartLength(string part, long size)
        {
            try
            {
                var info = new FileInfo(part);
                // Clamped so an oversized leftover counts as complete; the hash check then throws
                // it away if it is wrong.
                return info.Exists ? Math.Min(info.Length, size) : 0;
            }
            catch { return 0; }
        }

        // Aborts before a download rather than failing in the middle of one.
        public void CheckSpace(List<GameFile> files)
        {
            // A 10 GB file with 4 GB already in its .part needs 6 GB.
            long needed = files.Sum(f => f.Size - PartLength(Target(f) + ".part", f.Size));
            DriveInfo drive;
            // If no DriveInfo can be built for the folder's root, the check is skipped rather than
            // blocking the download.
            try { drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(game))); }
            catch { return; }
            long free = drive.AvailableFreeSpace;
            // 256 MiB is kept spare; with 6 GB needed and 6.1 GB free this throws.
            if (free < needed + 256L * 1024 * 1024)
                throw new LauncherError(Strings.GetText("err.diskSpace", drive.Name, Core.Gigabytes(needed), Core.Gigabytes(free)));
        }

        // Each worker checks the token before taking another file and the transfer loop checks it while
        // reading, so Close gets back in a few seconds instead of after a whole file.
        public void Run(List<GameFile> files)
        {
            // The total is the full size of every file, resumed or not.
            progress.Begin(Strings.GetText("progress.downloading"), files.Sum(f => f.Size));
            // Bytes from interrupted attempts count as done, but neither the hash nor the move has run,
            // so a bad file is discarded whole when it turns up.
            progress.Add(files.Sum(f => PartLength(Target(f) + ".part", f.Size)));

            // The queue and failure are only touched inside lock (gate).
            var queue = new Queue<GameFile>(files);
            Exception failure = null;
            var gate = new object();
            try
            {
                // An empty list starts no workers, and WaitAll on an empty array returns at once.
                var workers = Enumerable.Range(0, Math.Min(Parallel, files.Count))
                    .Select(_ => Task.Factory.StartNew(() =>
                    {
                        while (true)
                        {
                            GameFile file;
                            lock (gate)
                            {
                                // After the first failure no worker takes a new file, but
                                // downloads already running go on until they finish or fail.
                                if (failure != null || queue.Count == 0) return;
                                file = queue.Dequeue();
                            }
                            // Any exception, cancellation included, ends this worker; only the
                            // first one is kept.
                            try { Fetch(file); }
                            catch (Exception error) { lock (gate) { if (failure == null) failure = error; } return; }
                        }
                    }, TaskCreationOptions.LongRunning)).ToArray();
                // Workers catch their own exceptions, so WaitAll only waits.
                Task.WaitAll(workers);
            }
            finally { progress.End(); }
            // The failure reaches the caller after every worker has stopped and progress has been
            // ended.
            if (failure != null) throw failure;
        }

        private bool Stopping { get { return cancelled(); } }

        private void Fetch(GameFile file)
        {
            string target = Target(file);
            string part = target + ".part";
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // Each path segment is escaped on its own, so "data/my file.pak" is requested as
            // data/my%20file.pak, resolved against baseUrl by the usual relative-URI rules.
            var url = new Uri(baseUrl, string.Join("/", file.Path.Split('/').Select(Uri.EscapeDataString)));
            bool wasBad = false;
            // The loop ends only by return or throw; a hash mismatch goes straight to the next
            // attempt without a pause.
            for (int attempt = 1; ; attempt++)
            {
                if (Stopping) throw new OperationCanceledException();
                // Read again on every attempt, since a failed Receive may have added to the .part.
                long have = PartLength(part, file.Size);
                try
                {
                    if (have < file.Size) have = Receive(url, part, have, file.Size);
                    // A body that ended early is an IOException, which gets retried after a pause.
                    if (have != file.Size) throw new IOException(Strings.GetText("err.fileCut"));
                    if (!HashIs(part, file.Sha256))
                    {
                        File.Delete(part);
                        // This file's contributions to the counter always add up to its final
                        // length, here file.Size, so subtracting file.Size removes all of them.
                        progress.Add(-file.Size);
                        if (wasBad) throw new LauncherError(Strings.GetText("err.hashTwice", file.Path));
                        wasBad = true;
                        Log.Write("download: " + file.Path + " hash mismatch, downloading again");
                        continue;
                    }
                    if (File.Exists(target + ".orig")) File.Delete(target + ".orig");
                    // File.Move will not overwrite on .NET Framework, so any existing target goes
                    // first.
                    if (File.Exists(target)) File.Delete(target);
                    File.Move(part, target);
                    return;
                }
                catch (WebException error)
                {
                    var response = error.Response as HttpWebResponse;
                    // Zero when no response came, such as after a timeout or a failed connection;
                    // those are retried.
                    int status = response == null ? 0 : (int)response.StatusCode;
                    if (status == 404 || status == 403)
                        throw new LauncherError(Strings.GetText("err.http", file.Path, status));
                    if (attempt >= Attempts)
                        throw new LauncherError(Strings.GetText("err.downloadNet", file.Path, error.Message));
                    Log.Write("download: " + file.Path + " attempt " + attempt + ": " + error.Message);
                }
                catch (IOException error)
                {
                    // A missing path or a full disk is rethrown unchanged and not retried.
                    if (error is FileNotFoundException || error is DirectoryNotFoundException || IsDiskFull(error))
                        throw;
                    if (attempt >= Attempts)
                        throw new LauncherError(Strings.GetText("err.downloadIo", file.Path, error.Message));
                    Log.Write("download: " + file.Path + " attempt " + attempt + ": " + error.Message);
                }

                // The pause doubles: 1 s after attempt 1, then 2, 4, 8 and 16 s; attempt 6 throws
                // before it gets here. Cancellation is checked every 250 ms.
                for (int ms = 0; ms < 1000 << (attempt - 1); ms += 250)
                {
                    if (Stopping) throw new OperationCanceledException();
                    Thread.Sleep(250);
                }
            }
        }

        // ERROR_DISK_FULL and ERROR_HANDLE_DISK_FULL; retrying those only fails more slowly.
        private static bool IsDiskFull(IOException error)
        {
            // For Win32 errors turned into HRESULTs, the low 16 bits hold the Win32 code.
            int code = Marshal.GetHRForException(error) & 0xFFFF;
            return code == 112 || code == 39;
        }

        // Continues at offset; from a server that ignores the Range header the file is taken from the start.
        private long Receive(Uri url, string part, long have, long size)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            // Timeout bounds getting the response; ReadWriteTimeout bounds each read from the
            // stream.
            request.Timeout = 30000;
            request.ReadWriteTimeout = 60000;
            request.UserAgent = "ObrelioEmuLauncher/" + Updater.Own;
            request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            // Asks for bytes from offset have to the end.
            if (have > 0) request.AddRange(have);
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                // Anything but 206 carries the whole file, so the bytes counted as done are taken
                // back and the .part is rewritten from zero.
                if (have > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                {
                    progress.Add(-have);
                    have = 0;
                }
                using (var stream = response.GetResponseStream())
                using (var output = new FileStream(part, have > 0 ? FileMode.Append : FileMode.Create,
                                                   FileAccess.Write, FileShare.None, 1 << 20))
                {
                    var buffer = new byte[1 << 18];
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Leaves the .part as it is, so a later run resumes from it.
                        if (Stopping) throw new OperationCanceledException();
                        // With size 100, have 90 and a read of 20 this throws before writing, so
                        // the next attempt asks again from 90.
                        if (have + read > size) throw new IOException(Strings.GetText("err.tooMuch"));
                        output.Write(buffer, 0, read);
                        have += read;
                        progress.Add(read);
                    }
                }
            }
            // Can be less than size if the stream ended early; Fetch checks for that.
            return have;
        }

        private static bool HashIs(string path, string sha256)
        {
            using (var sha = SHA256.Create())
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 1 << 20))
                return string.Equals(BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", ""), sha256,
                    StringComparison.OrdinalIgnoreCase);
        }
    }
}
