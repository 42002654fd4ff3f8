using System.Net;
using System.Text.RegularExpressions;

namespace bralaVik.CurrentHelpers
{
    public static class NowyOpis
    {
        /// <summary>
        /// The text of an HTML fragment: tags dropped, entities decoded, runs of white space made
        /// one space.
        /// </summary>
        public static string RemoveHTML(string html)
        {
            if (string.IsNullOrEmpty(html)) return html;
            var text = Regex.Replace(html, "<[^>]*>", " ");
            text = WebUtility.HtmlDecode(text);
            return Regex.Replace(text, @"\s+", " ").Trim();
        }

        /// <summary>
        /// The HTML of a description without what a shop may not take: comments and the script,
        /// style, iframe, object and embed elements with their content.
        /// </summary>
        public static string UsunNiedopuszczalneTagi(string html)
        {
            if (string.IsNullOrEmpty(html)) return html;
            var text = Regex.Replace(html, "<!--.*?-->", string.Empty, RegexOptions.Singleline);
            text = Regex.Replace(text, @"<(script|style|iframe|object|embed)\b[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            return Regex.Replace(text, @"<(script|style|iframe|object|embed)\b[^>]*/?>", string.Empty, RegexOptions.IgnoreCase);
        }
    }
}
