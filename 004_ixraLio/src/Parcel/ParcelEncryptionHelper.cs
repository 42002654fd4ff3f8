using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ixraLio.Parcel
{
    /// <summary>
    /// Shared encryption/decryption helper for hashedID and Localization.
    /// Uses AES-256-CBC with a key derived from a master secret + per-tracking-number salt.
    /// </summary>
    public static class ParcelEncryptionHelper
    {
        private const string MasterSecret = "MASTER_SECRET_PLACEHOLDER";

        /// <summary>
        /// Encrypts a plain string using AES-256-CBC, keyed to the tracking number.
        /// Returns a Base64 string containing: [16-byte IV] + [ciphertext].
        /// </summary>
        public static string EncryptString(string plainText, string trackingNumber)
        {
            // Null input comes back as null, before the tracking number is even checked.
            if (plainText == null) return null;
            if (string.IsNullOrWhiteSpace(trackingNumber))
                throw new ArgumentException("TrackingNumber cannot be null or empty.", nameof(trackingNumber));

            byte[] key = DeriveKey(trackingNumber);

            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Key = key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // A fresh random IV on every call, so the same text and tracking number give
                // different output each time.
                aes.GenerateIV();

                using (var ms = new MemoryStream())
                {
                    // The IV is written first and unencrypted; DecryptString reads the first 16
                    // bytes back as the IV.
                    ms.Write(aes.IV, 0, aes.IV.Length);

                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    using (var sw = new StreamWriter(cs, Encoding.UTF8))
                    {
                        sw.Write(plainText);
                    }

                    // Read only after the writer and crypto stream are disposed, which flushes the
                    // final padded block.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Decrypts a Base64-encoded AES-256-CBC ciphertext using the tracking number as part of the key.
        /// Expects the first 16 bytes to be the IV.
        /// </summary>
        public static string DecryptString(string encryptedBase64, string trackingNumber)
        {
            // Null, empty or whitespace input yields null rather than an exception.
            if (string.IsNullOrWhiteSpace(encryptedBase64))
                return null;
            if (string.IsNullOrWhiteSpace(trackingNumber))
                throw new ArgumentException("TrackingNumber cannot be null or empty.", nameof(trackingNumber));

            // Throws FormatException when the input is not valid Base64.
            byte[] cipherBytes = Convert.FromBase64String(encryptedBase64);
            byte[] key = DeriveKey(trackingNumber);

            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Key = key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                int ivLength = aes.BlockSize / 8;  // 16 bytes
                if (cipherBytes.Length < ivLength)
                    throw new ArgumentException("Encrypted data is too short.", nameof(encryptedBase64));

                var iv = new byte[ivLength];
                var ciphertext = new byte[cipherBytes.Length - ivLength];
                Buffer.BlockCopy(cipherBytes, 0, iv, 0, ivLength);
                Buffer.BlockCopy(cipherBytes, ivLength, ciphertext, 0, ciphertext.Length);

                aes.IV = iv;

                using (var ms = new MemoryStream(ciphertext))
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Serializes and encrypts an object using the tracking number as encryption key.
        /// </summary>
        public static string EncryptObject<T>(T obj, string trackingNumber)
        {
            // An empty tracking number is replaced by a fixed value, so DecryptObject must be
            // given that same value to read the result back.
            if (string.IsNullOrEmpty(trackingNumber)) trackingNumber = "123456";
            string json = JsonConvert.SerializeObject(obj);
            return EncryptString(json, trackingNumber);
        }

        /// <summary>
        /// Decrypts and deserializes an object using the tracking number.
        /// </summary>
        public static T DecryptObject<T>(string encryptedBase64, string trackingNumber)
        {
            string json = DecryptString(encryptedBase64, trackingNumber);
            // Empty input gives default(T), which is null for reference types.
            if (json == null) return default(T);
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Derives a 256-bit AES key from the master secret + trackingNumber-based salt using PBKDF2.
        /// </summary>
        private static byte[] DeriveKey(string trackingNumber)
        {
            // The tracking number is the PBKDF2 salt, so each number yields its own key and the
            // same number always yields the same key.
            byte[] saltBytes = Encoding.UTF8.GetBytes(trackingNumber);
            // 100000 iterations make each call slow on purpose; every encrypt and decrypt derives
            // the key anew.
            using (var pbkdf2 = new Rfc2898DeriveBytes(MasterSecret, saltBytes, 100000))
            {
                return pbkdf2.GetBytes(32);  // 256-bit AES key
            }
        }
    }
}
