using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace bralaVik.Cryptography
{
    /// <summary>
    /// Encrypts the credentials the program stores (database users and passwords, API keys): DES
    /// with the text key and a fixed vector, as Base64 - the coding ixraLio.objekty.rejestry uses
    /// for its settings, so a value coded by one reads back through the other.
    /// </summary>
    public static class CryptoDES
    {
        private static readonly byte[] IV = { 12, 34, 56, 78, 90, 123, 124, 156 };

        public static string Encrypt(string plainText, string key)
        {
            if (string.IsNullOrEmpty(plainText)) return string.Empty;
            try
            {
                using (var des = new DESCryptoServiceProvider())
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateEncryptor(Key(key), IV), CryptoStreamMode.Write))
                    {
                        var data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The plain text of a value Encrypt made with the same key; empty when the value is no such
        /// text.
        /// </summary>
        public static string Decrypt(string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText)) return string.Empty;
            try
            {
                var data = Convert.FromBase64String(cipherText);
                using (var des = new DESCryptoServiceProvider())
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateDecryptor(Key(key), IV), CryptoStreamMode.Write))
                    {
                        cs.Write(data, 0, data.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
                // A value that is no Base64, or not coded with this key, has no plain text.
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypt with the program's key.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            return Decrypt(cipherText, CryptoKey.getCryptoKey());
        }

        // DES takes eight key bytes: the key's UTF-8 bytes, cut or filled with zeros to eight.
        private static byte[] Key(string key)
        {
            var bytes = new byte[8];
            var keyBytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
            Array.Copy(keyBytes, bytes, Math.Min(8, keyBytes.Length));
            return bytes;
        }
    }

    public static class CryptoKey
    {
        /// <summary>
        /// The key the program codes its own settings with (the one ixraLio.objekty.rejestry uses).
        /// </summary>
        public static string getCryptoKey()
        {
            return "CHANGEME";
        }
    }
}
