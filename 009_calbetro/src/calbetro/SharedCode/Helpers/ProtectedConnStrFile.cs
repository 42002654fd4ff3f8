/*
 * Keeps one connection string per application name as a file in a machine-wide application-data
 * folder. Save normalizes the string, encrypts it with DPAPI in LocalMachine scope and writes it
 * as base64 text. TryLoad reverses those steps and applies the same TrustServerCertificate
 * default. The file can only be decrypted on the machine that wrote it, but any account on that
 * machine can decrypt it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace calbetro.SharedCode.Helpers
{
    public static class ProtectedConnStrFile
    {
        private static readonly string BaseDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "calbetro.pl");

        private static string GetPath(string appName)
        {
            // For example, appName "Shop" gives "Shop.App.connstr.protected" inside BaseDir.
            return Path.Combine(BaseDir, appName + ".App.connstr.protected");
        }

        public static bool Exists(string appName)
        {
            return File.Exists(GetPath(appName));
        }

        /// <summary>
        /// Returns false for a missing file, blank content, invalid base64 or failed decryption.
        /// The catch turns every exception into false.
        /// </summary>
        public static bool TryLoad(string appName, out string connStr)
        {
            connStr = null;
            string path = GetPath(appName);
            if (!File.Exists(path)) return false;

            try
            {
                string b64 = File.ReadAllText(path, Encoding.UTF8).Trim();
                if (string.IsNullOrWhiteSpace(b64)) return false;

                byte[] enc = Convert.FromBase64String(b64);
                byte[] plain = ProtectedData.Unprotect(
                    enc,
                    null,
                    DataProtectionScope.LocalMachine);

                connStr = Encoding.UTF8.GetString(plain);

                // The default is added only when the key is absent, so an existing value of either
                // kind is kept. For example, "Server=a;" becomes
                // "Server=a;TrustServerCertificate=False".
                if (!string.IsNullOrWhiteSpace(connStr)
                    && !Regex.IsMatch(connStr, @"TrustServerCertificate\s*=", RegexOptions.IgnoreCase))
                {
                    connStr = connStr.TrimEnd(';') + ";TrustServerCertificate=False";
                }

                return !string.IsNullOrWhiteSpace(connStr);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A blank connStr returns before anything is written, so an existing file stays unchanged.
        /// </summary>
        public static void Save(string appName, string connStr, string databaseName = "ralrotro")
        {
            if (string.IsNullOrWhiteSpace(connStr)) return;

            try
            {
                // Every Initial Catalog or Database entry is replaced. For example, "Database=x"
                // becomes "Initial Catalog=ralrotro" with the default. If neither key is present,
                // no catalog is added.
                connStr = Regex.Replace(
                    connStr,
                    @"(Initial\s+Catalog|Database)\s*=\s*[^;]+",
                    "Initial Catalog=" + databaseName,
                    RegexOptions.IgnoreCase);

                if (!Regex.IsMatch(connStr, @"TrustServerCertificate\s*=", RegexOptions.IgnoreCase))
                {
                    connStr = connStr.TrimEnd(';') + ";TrustServerCertificate=False";
                }
            }
            catch { }

            // Creates the folder when it is missing and does nothing when it already exists.
            Directory.CreateDirectory(BaseDir);

            byte[] plain = Encoding.UTF8.GetBytes(connStr);
            byte[] enc = ProtectedData.Protect(
                plain,
                null,
                DataProtectionScope.LocalMachine);

            string b64 = Convert.ToBase64String(enc);
            // Overwrites any earlier file for the same appName.
            File.WriteAllText(GetPath(appName), b64, Encoding.UTF8);
        }
    }
}
