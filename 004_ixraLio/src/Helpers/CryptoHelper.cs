/*
 * Encrypts and decrypts strings with AES, using a 32-byte key derived by PBKDF2 with SHA-256 and
 * 10000 iterations from the class's fixed passphrase and salt. Encrypt outputs base64 of a 16-byte
 * IV followed by the ciphertext, and Decrypt splits that back apart. DecryptInt wraps Decrypt for
 * stored numbers.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ixraLio.Helpers
{
    public static class CryptoHelper
    {
        private static readonly string Passphrase = "<PASSPHRASE>"; // możesz zmienić
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("<SALT>");
        private const int Iterations = 10000;

        public static string Encrypt(string plainText)
        {
            // Null or empty text is returned unchanged and never encrypted.
            if (string.IsNullOrEmpty(plainText))
            {
                return plainText;
            }

            using (var key = new Rfc2898DeriveBytes(Passphrase, Salt, Iterations, HashAlgorithmName.SHA256))
            using (var aes = Aes.Create())
            {
                // 32 bytes select AES-256. Both methods derive the same key from the same inputs.
                aes.Key = key.GetBytes(32);
                // A fresh random IV on each call means the same text encrypts differently every
                // time.
                aes.GenerateIV();
                using (var enc = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    // The IV is written before the CryptoStream so it prefixes the ciphertext.
                    // Disposing cs flushes the final padded block before ToArray.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, enc, CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }

                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return cipherText;
            }

            // Invalid base64 throws FormatException.
            byte[] all = Convert.FromBase64String(cipherText);
            using (var key = new Rfc2898DeriveBytes(Passphrase, Salt, Iterations, HashAlgorithmName.SHA256))
            using (var aes = Aes.Create())
            {
                aes.Key = key.GetBytes(32);
                var iv = new byte[16];
                // Input shorter than 16 bytes makes Array.Copy throw ArgumentException, which
                // DecryptInt catches.
                Array.Copy(all, 0, iv, 0, 16);
                aes.IV = iv;

                using (var dec = aes.CreateDecryptor())
                using (var ms = new MemoryStream(all, 16, all.Length - 16))
                using (var cs = new CryptoStream(ms, dec, CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// A number stored encrypted; 0 when the text is empty, doesn't decrypt or isn't a number.
        /// </summary>
        public static int DecryptInt(string cipherText)
        {
            try
            {
                return int.TryParse(Decrypt(cipherText), out int value) ? value : 0;
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
            {
                return 0;
            }
        }
    }
}
