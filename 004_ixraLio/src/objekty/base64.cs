using System;
using System.Text;

namespace ixraLio.objekty
{
    /// <summary>
    /// Base64 of the readers: text encoded from its UTF-8 bytes (HTTP Basic credentials) and data
    /// that a service sends as Base64 decoded to its bytes (images).
    /// </summary>
    public static class base64
    {
        public static string Base64Encode(this string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Throws FormatException on text that is not Base64.
        /// </summary>
        public static byte[] Base64Decode(string data)
        {
            return Convert.FromBase64String(data);
        }

        /// <summary>
        /// The file's content as Base64 (an image sent to a shop as text).
        /// </summary>
        public static string Serialize(string file)
        {
            return Convert.ToBase64String(System.IO.File.ReadAllBytes(file));
        }

        /// <summary>
        /// Text whose UTF-8 bytes came Base64-encoded (the reverse of Base64Encode).
        /// </summary>
        public static string Base64DecodeString(string data)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        }
    }
}
