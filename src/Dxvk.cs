/*
 * Downloads a fixed release archive and checks its SHA-256 before using it. It then pulls two
 * 64-bit libraries out of the tar-in-gzip by hand and stores them in a versioned cache folder,
 * checking each against its own hash. EnsureCached returns early when every cached file already
 * matches. Separately, BestGpu asks the Vulkan loader for physical devices once per run, on a
 * background task with a time limit. It keeps the non-CPU device with the highest API version and
 * caches the answer, even when there is none, in static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace ObrelioEmuLauncher
{
    // Playing the game with DXVK's Vulkan rendering instead of the game's own Direct3D.
    // https://github.com/doitsujin/dxvk/releases
    static class Dxvk
    {
        /// <summary>
        /// Used in the archive address, the folder name inside the archive and the cache folder
        /// name, so all three change together.
        /// </summary>
        public const string Version = "3.1.1";
        const string ArchiveUrl = "https://github.com/doitsujin/dxvk/releases/download/v" + Version + "/dxvk-" + Version + ".tar.gz";

        // The release, expanded, in the cache.
        public static readonly Dictionary<string, string> Files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "dxgi.dll",   "e3c1178eb7f0dd59f91bcfcc257549e5b9cfdb5e8508719293de7f8704f53160" },
            { "d3d11.dll",  "0a203b6255c893430f0a8461c618962df04e62aa41538d5a875b21868317cf9f" },
        };
        public static readonly Dictionary<string, string> Installed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "dxvk.dll", "dxgi.dll" },
            { "d3d11.dll", "d3d11.dll" },
        };

        /// <summary>
        /// Compared with the hash of the whole downloaded archive before anything is unpacked.
        /// </summary>
        const string ArchiveSha256 = "40565b4a724aadc4433fa4e010b4b23916d9b1f1baeee64e17186db94f54e608";

        /// <summary>
        /// The version is part of the folder name, so files from another release are not mixed in.
        /// </summary>
        public static string CacheFolder { get { return Path.Combine(Core.SettingsFolder, "dxvk-" + Version); } }
        public static string LogFolder { get { return Path.Combine(Core.SettingsFolder, "dxvk-logs"); } }

        /// <summary>
        /// Field order and sizes follow the native create-info structure so it can be passed by
        /// reference to vkCreateInstance.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct VkInstanceCreateInfo
        {
            public uint sType;
            public IntPtr pNext;
            public uint flags;
            public IntPtr pApplicationInfo;
            public uint enabledLayerCount;
            public IntPtr ppEnabledLayerNames;
            public uint enabledExtensionCount;
            public IntPtr ppEnabledExtensionNames;
        }

        [DllImport("vulkan-1.dll")]
        private static extern int vkCreateInstance(ref VkInstanceCreateInfo info, IntPtr allocator, out IntPtr instance);
        [DllImport("vulkan-1.dll")]
        private static extern void vkDestroyInstance(IntPtr instance, IntPtr allocator);
        /// <summary>
        /// Called twice in Probe: once with a null array to get the count, then with an array of
        /// that size.
        /// </summary>
        [DllImport("vulkan-1.dll")]
        private static extern int vkEnumeratePhysicalDevices(IntPtr instance, ref uint count, [Out] IntPtr[] devices);
        [DllImport("vulkan-1.dll")]
        private static extern void vkGetPhysicalDeviceProperties(IntPtr device, IntPtr properties);

        static string Sha256(byte[] bytes)
        {
            // BitConverter gives upper-case hex pairs joined by '-', which are removed; callers
            // compare ignoring case.
            using (SHA256 sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(bytes)).Replace("-", "");
        }

        // A cached file is only trusted if its hash matches.
        public static bool HasHash(string path, string sha256)
        {
            // A read error counts as a mismatch rather than an exception.
            try { return File.Exists(path) && string.Equals(Sha256(File.ReadAllBytes(path)), sha256, StringComparison.OrdinalIgnoreCase); }
            catch { return false; }
        }

        public static bool Cached { get { return Files.All(f => HasHash(Path.Combine(CacheFolder, f.Key), f.Value)); } }

        public static void EnsureCached(Action<string> say)
        {
            if (Cached) return;
            say(Strings.GetText("dxvk.downloading", Version));
            byte[] bytes;
            try
            {
                // Adds TLS 1.2 without removing other enabled protocols; if it can't be set, the
                // download is tried anyway.
                try { ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12; } catch { }
                // Only a WebException becomes a LauncherError; other failures propagate unchanged.
                using (var web = new Updater.Web()) bytes = web.DownloadData(ArchiveUrl);
            }
            catch (WebException e) { throw new LauncherError(Strings.GetText("dxvk.downloadFailed", e.Message)); }
            if (!string.Equals(Sha256(bytes), ArchiveSha256, StringComparison.OrdinalIgnoreCase))
                throw new LauncherError(Strings.GetText("dxvk.badArchive"));

            // Pulled out of the archive by hand - it's a tar inside a gzip, and the two files
            // being taken are the whole of what the launcher needs from it.
            var wanted = Files.ToDictionary(f => "dxvk-" + Version + "/x64/" + f.Key, f => f.Key);
            var extracted = new Dictionary<string, byte[]>();
            using (var gz = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            {
                var header = new byte[512];
                // Each entry is a 512-byte header, then content padded to a 512-byte boundary; a
                // short read ends the loop.
                while (ReadFull(gz, header))
                {
                    // An all-zero header block marks the end of the archive.
                    if (header.All(b => b == 0)) break;
                    string name = TarText(header, 0, 100);
                    // The ustar prefix field, when set, is joined in front of the name.
                    string prefix = TarText(header, 345, 155);
                    if (prefix.Length > 0) name = prefix + "/" + name;
                    // Size is octal text at offset 124; a blank field counts as 0.
                    long size = Convert.ToInt64(TarText(header, 124, 12).Trim().Length == 0 ? "0" : TarText(header, 124, 12).Trim(), 8);
                    var content = new byte[size];
                    if (!ReadFull(gz, content)) break;
                    // Rounds up to the next block: for size 1000, 1000 % 512 = 488, leaving 24
                    // bytes of padding; for size 1024 the padding is (512 - 0) % 512 = 0.
                    long padding = (512 - size % 512) % 512;
                    if (padding > 0 && !ReadFull(gz, new byte[padding])) break;
                    if (name.StartsWith("./")) name = name.Substring(2);
                    // Type flag '0' or NUL marks a regular file; directories and links are skipped
                    // even when the name matches.
                    if (header[156] == '0' || header[156] == 0) {
                        string file;
                        if (wanted.TryGetValue(name, out file)) extracted[file] = content;
                    }
                }
            }

            // Both files have to come out of the release.
            Directory.CreateDirectory(CacheFolder);
            foreach (var f in Files)
            {
                byte[] content;
                // Each file is checked against its own hash, so an archive that matches but holds
                // an unexpected file still fails.
                if (!extracted.TryGetValue(f.Key, out content) || !string.Equals(Sha256(content), f.Value, StringComparison.OrdinalIgnoreCase))
                    throw new LauncherError(Strings.GetText("dxvk.missingFile", f.Key));
                File.WriteAllBytes(Path.Combine(CacheFolder, f.Key), content);
            }
            // Re-reads the written files from disk, so a write that did not land is caught.
            if (!Cached) throw new LauncherError(Strings.GetText("dxvk.notSaved", CacheFolder));
            say(Strings.GetText("dxvk.downloaded", Version));
        }

        // A NUL-padded field of the tar header.
        static string TarText(byte[] header, int offset, int length)
        {
            // Stops at the first NUL within the field, or at the field's end if it is full.
            int end = offset;
            while (end < offset + length && header[end] != 0) end++;
            return System.Text.Encoding.ASCII.GetString(header, offset, end - offset);
        }

        // Fills the buffer, or returns false if the stream ends before it can be.
        static bool ReadFull(Stream stream, byte[] buffer)
        {
            int total = 0;
            while (total < buffer.Length)
            {
                // Read may return fewer bytes than asked for, so it is repeated until the buffer
                // is full.
                int n = stream.Read(buffer, total, buffer.Length - total);
                if (n <= 0) return false;
                total += n;
            }
            return true;
        }

        public sealed class Gpu
        {
            public string Name;
            public int Major;
            public int Minor;
            // The device's API version has to be at least Vulkan 1.4.
            public bool Enough { get { return Major > 1 || (Major == 1 && Minor >= 4); } }
            public override string ToString() { return Name + " (Vulkan " + Major + "." + Minor + ")"; }
        }

        /// <summary>
        /// gpuChecked tells a cached null apart from a probe not yet run.
        /// </summary>
        static Gpu checkedGpu;
        static bool gpuChecked;

        // Asked of the same vulkan-1.dll the game loads. A call that doesn't come back promptly is
        // treated as no answer rather than held on to, as the game is about to be started anyway.
        public static Gpu BestGpu()
        {
            if (gpuChecked) return checkedGpu;
            // Runs on its own task so a hanging loader holds the launcher for no longer than the
            // wait below.
            var task = System.Threading.Tasks.Task.Factory.StartNew(() => Probe());
            Gpu result = null;
            try
            {
                // After 10000 ms the task is left running, and its result is never read.
                if (task.Wait(10000)) result = task.Result;
                else Log.Write("vulkan: no answer in 10 s");
            }
            catch (Exception e)
            {
                // An exception from Probe arrives wrapped by Wait; the innermost message is
                // logged.
                Log.Write("vulkan: " + e.GetBaseException().Message);
            }
            // Set even without an answer, so a failed or slow probe is not repeated.
            checkedGpu = result;
            gpuChecked = true;
            return result;
        }

        static Gpu Probe()
        {
            var info = new VkInstanceCreateInfo { sType = 1 }; // VK_STRUCTURE_TYPE_INSTANCE_CREATE_INFO
            IntPtr instance;
            int created;
            // A missing loader DLL or entry point returns null instead of an error.
            try { created = vkCreateInstance(ref info, IntPtr.Zero, out instance); }
            catch (DllNotFoundException) { Log.Write("vulkan: vulkan-1.dll not found"); return null; }
            catch (EntryPointNotFoundException) { return null; }
            if (created != 0) { Log.Write("vulkan: vkCreateInstance " + created); return null; }
            // VkPhysicalDeviceProperties: uint32 apiVersion at 0, uint32 deviceType at 16,
            // char deviceName[256] at 20.
            IntPtr properties = Marshal.AllocHGlobal(4096);
            try
            {
                uint count = 0;
                // No devices, or a failing count query, gives null; finally still destroys the
                // instance.
                if (vkEnumeratePhysicalDevices(instance, ref count, null) != 0 || count == 0) return null;
                var devices = new IntPtr[count];
                vkEnumeratePhysicalDevices(instance, ref count, devices);
                Gpu best = null;
                for (int i = 0; i < count; i++)
                {
                    vkGetPhysicalDeviceProperties(devices[i], properties);
                    // apiVersion holds major in bits 22 to 28 and minor in bits 12 to 21, so (1 <<
                    // 22) | (4 << 12) reads as 1.4; the bits above are masked off.
                    uint api = (uint)Marshal.ReadInt32(properties, 0);
                    int type = Marshal.ReadInt32(properties, 16);
                    var gpu = new Gpu
                    {
                        Name = Marshal.PtrToStringAnsi(IntPtr.Add(properties, 20)),
                        Major = (int)((api >> 22) & 0x7f),
                        Minor = (int)((api >> 12) & 0x3ff),
                    };
                    Log.Write("vulkan: " + gpu + ", type " + type);
                    // A CPU implementation is logged but never chosen.
                    if (type == 4 /* CPU */) continue;
                    // The highest major, then minor, wins; on a tie the device listed first is
                    // kept.
                    if (best == null || gpu.Major > best.Major || (gpu.Major == best.Major && gpu.Minor > best.Minor))
                        best = gpu;
                }
                return best;
            }
            finally
            {
                Marshal.FreeHGlobal(properties);
                vkDestroyInstance(instance, IntPtr.Zero);
            }
        }
    }
}
