using System.Linq;
using System.Xml;

namespace ixraLio.objekty
{
    /// <summary>
    /// Cleans text of characters that XML 1.0 does not allow, so that a feed or a reply with a stray
    /// control character still loads.
    /// </summary>
    public static class zleZnaki
    {
        /// <summary>
        /// Drops the control characters below 0x20 other than tab, line feed and carriage return.
        /// Markup and entities are left as they are.
        /// </summary>
        public static string XmlString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return new string(text.Where(c => c >= 0x20 || c == '\t' || c == '\n' || c == '\r').ToArray());
        }

        /// <summary>
        /// Drops every character XmlConvert rejects, surrogate pairs kept whole.
        /// </summary>
        public static string RemoveInvalidXmlChars(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var result = new System.Text.StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsHighSurrogate(c) && i + 1 < text.Length && XmlConvert.IsXmlSurrogatePair(text[i + 1], c))
                {
                    result.Append(c).Append(text[i + 1]);
                    i++;
                }
                else if (XmlConvert.IsXmlChar(c))
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
