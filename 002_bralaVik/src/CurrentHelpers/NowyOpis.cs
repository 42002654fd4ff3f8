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
    }
}
