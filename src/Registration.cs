/*
 * Validates registration input, posts it as JSON to the server's registration endpoint, and turns
 * the outcome into message keys such as "reg.email_invalid", or null on success. Check runs
 * locally first, and Submit is only reached once Check returns null, as RunTest does. Submit
 * reports extra text through its out parameter. On success that is the accepted nickname;
 * otherwise it is an exception message or a raw server error. RunTest drives the same path from a
 * command-line spec and prints one result line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace ObrelioEmuLauncher
{
    internal static class Registration
    {
        public const string DiscordUrl = "https://discord.gg/exampleinvite";
        public const string SiteUrl = "https://game-portal.example";

        /// <summary>
        /// Requires one @ with a dot somewhere after it and no whitespace; Check also caps the
        /// length at 127.
        /// </summary>
        private static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        /// <summary>
        /// Allows 3 to 16 characters: Latin letters, digits, underscore, dot, hyphen and a range of
        /// Cyrillic letters.
        /// </summary>
        private static readonly Regex Nickname = new Regex(@"^[A-Za-z0-9_.\-Ѐ-џҐґ]{3,16}$");
        /// <summary>
        /// Allows 8 to 90 printable ASCII characters; space is excluded because the range starts
        /// just after it.
        /// </summary>
        private static readonly Regex Password = new Regex(@"^[\x21-\x7e]{8,90}$");

        /// <summary>
        /// Checks email, nickname, password and repeat in that order, returning the key for the
        /// first failed rule, or null when all pass.
        /// </summary>
        public static string Check(string email, string nickname, string password, string repeat)
        {
            if (email.Length > 127 || !Email.IsMatch(email))
                return "reg.email_invalid";
            if (!Nickname.IsMatch(nickname))
                return "reg.nickname_invalid";
            if (!Password.IsMatch(password))
                return "reg.password_invalid";
            if (password != repeat)
                return "reg.mismatch";
            return null;
        }

        private static string Hex(byte[] bytes)
        {
            // Produces uppercase hex without separators, so a pin compared case-insensitively
            // matches in either case.
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        public static string Submit(Config config, string server, string email, string nickname, string password, out string detail)
        {
            detail = null;
            try
            {
                // Drops the port after the last colon, so "game:7000" becomes "game"; a server
                // with no colon makes Substring throw, which the outer catch reports as
                // "reg.network".
                var host = server.Substring(0, server.LastIndexOf(':'));
                var req = (HttpWebRequest)WebRequest.Create("https://" + host + ":" + config.RegisterPort + "/register");
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Timeout = 15000;
                req.ReadWriteTimeout = 15000;

                var pin = config.RegisterCert;
                // Accepts the certificate only when the SHA-256 of its raw data equals the
                // configured pin; the errors argument is not consulted.
                req.ServerCertificateValidationCallback =
                    (sender, cert, chain, errors) =>
                    {
                        if (cert == null) return false;
                        using (var sha = SHA256.Create())
                            return string.Equals(Hex(sha.ComputeHash(cert.GetRawCertData())), pin, StringComparison.OrdinalIgnoreCase);
                    };

                var ser = new JavaScriptSerializer();
                var body = Encoding.UTF8.GetBytes(ser.Serialize(new Dictionary<string, object>
                {
                    { "email", email },
                    { "nickname", nickname },
                    { "password", password }
                }));
                req.ContentLength = body.Length;
                using (var stream = req.GetRequestStream())
                    stream.Write(body, 0, body.Length);

                string json;
                try
                {
                    using (var resp = req.GetResponse())
                    using (var reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                        json = reader.ReadToEnd();
                }
                catch (WebException ex)
                {
                    // No response means the request never got an HTTP answer; when there is one,
                    // the body of an error status is still read as JSON below.
                    if (ex.Response == null)
                    {
                        detail = ex.Message;
                        return "reg.network";
                    }
                    using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        json = reader.ReadToEnd();
                }

                var data = ser.DeserializeObject(json) as Dictionary<string, object>;
                object value;
                // Success needs "ok" to be the boolean true; a missing key, another type or a
                // non-object reply falls through to the error path.
                if (data != null && data.TryGetValue("ok", out value) && value is bool && (bool)value)
                {
                    // Prefers the nickname echoed by the server over the one submitted.
                    detail = data.TryGetValue("nickname", out value) ? Convert.ToString(value) : nickname;
                    return null;
                }
                // Known server codes map directly to "reg." keys; anything else, including
                // "unknown" when no error field exists, becomes "reg.error" with the raw code in
                // detail.
                var error = data != null && data.TryGetValue("error", out value) ? Convert.ToString(value) : "unknown";
                switch (error)
                {
                    case "email_invalid":
                    case "email_taken":
                    case "nickname_invalid":
                    case "nickname_taken":
                    case "password_invalid":
                    case "too_many":
                        return "reg." + error;
                }
                detail = error;
                return "reg.error";
            }
            catch (Exception ex)
            {
                // Any other exception while building, sending or parsing the request is reported
                // as a network error with its message.
                detail = ex.Message;
                return "reg.network";
            }
        }

        /// <summary>
        /// Expects "email|nickname|password" and uses the password as its own repeat; returns 0
        /// only on success, otherwise 1.
        /// </summary>
        public static int RunTest(Config config, Options options, string spec)
        {
            var parts = spec.Split('|');
            string line;
            int code = 1;
            if (!config.CanRegister)
            {
                line = "ERROR no registration in this build";
            }
            else if (parts.Length != 3)
            {
                line = "ERROR expected email|nickname|password";
            }
            else
            {
                string key = Check(parts[0], parts[1], parts[2], parts[2]);
                string detail = null;
                if (key == null)
                    key = Submit(config, options.Server ?? config.Server, parts[0], parts[1], parts[2], out detail);
                line = key == null
                    ? "OK " + detail
                    : "ERROR " + key + (detail != null ? " " + detail : "");
                if (key == null)
                    code = 0;
            }
            try
            {
                // Writes without a BOM; a failed write is ignored and does not change the exit
                // code.
                using (var writer = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)))
                    writer.WriteLine(line);
            }
            catch { }
            return code;
        }

        public static void Open(string url)
        {
            try
            {
                // Shell execution lets the system open the URL with its default handler; any
                // failure is ignored.
                var psi = new System.Diagnostics.ProcessStartInfo(url);
                psi.UseShellExecute = true;
                using (System.Diagnostics.Process.Start(psi)) { }
            }
            catch { }
        }
    }
}
