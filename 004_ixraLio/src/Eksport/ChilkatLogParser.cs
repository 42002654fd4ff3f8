/*
 * Turns a Chilkat XML log from a failed HTTP request into a short Polish text with one line per
 * value. SummarizeChilkatError parses the whole input with XDocument.Parse, so malformed or empty
 * text throws XmlException and no summary is returned. It reads single values through
 * GetFirstValue and gathers every error element. It then builds the text, adding each line only
 * when its value was found. Lookups go by local name, so XML namespaces in the log do not affect
 * the search.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ixraLio.Eksport
{
    public static class ChilkatLogParser
    {
        public static string SummarizeChilkatError(string xml)
        {
            var doc = XDocument.Parse(xml);

            // szukamy konkretnych informacji
            string domain = GetFirstValue(doc, "domain") ?? GetFirstValue(doc, "sbHost0");
            // httpHostname is used first. Otherwise the domain found above is used, which itself
            // comes from domain or, when that is missing or blank, from sbHost0.
            string httpHost = GetFirstValue(doc, "httpHostname") ?? domain;
            string ip = GetFirstValue(doc, "ipv4_address");
            string port = GetFirstValue(doc, "port");
            string verb = GetFirstValue(doc, "verb");
            string startLine = GetFirstValue(doc, "startLine");
            string path = GetFirstValue(doc, "path");
            string url = GetFirstValue(doc, "url");
            // Unlike the other values, success is taken from the last matching element in the
            // document. It is matched by exact, case-sensitive local name.
            string success = doc.Root?.Descendants().Where(x => x.Name.LocalName == "success").LastOrDefault()?.Value?.Trim();
            string connFail = GetFirstValue(doc, "ConnectFailReason");
            string total = GetFirstValue(doc, "totalMsWaitedSoFar");
            string maxWait = GetFirstValue(doc, "maxWaitTimeMs");

            // komunikaty error<...> (deduplikacja)
            var errors = doc.Descendants()
                            .Where(x => x.Name.LocalName == "error")
                            .Select(x => x.Value.Trim())
                            .Where(s => !string.IsNullOrWhiteSpace(s))
                            .Distinct()
                            .ToList();

            var sb = new StringBuilder();
            sb.AppendLine("Nie udało się wykonać żądania HTTP.");
            // The line appears when either part exists. A missing port still prints, for example
            // "Host: myhost: ". The IP in brackets is added only when ipv4_address was found.
            if (!string.IsNullOrEmpty(httpHost) || !string.IsNullOrEmpty(port))
                sb.AppendLine($"Host: {httpHost}:{port} {(string.IsNullOrEmpty(ip) ? "" : $"({ip})")}");
            // startLine is preferred. Verb and path are the fallback only when startLine is
            // absent.
            if (!string.IsNullOrEmpty(startLine))
                sb.AppendLine($"Żądanie: {startLine}");
            else if (!string.IsNullOrEmpty(verb) || !string.IsNullOrEmpty(path))
                sb.AppendLine($"Żądanie: {verb} {path}");
            if (!string.IsNullOrEmpty(url)) sb.AppendLine($"URL: {url}");
            if (!string.IsNullOrEmpty(connFail)) sb.AppendLine($"Powód: {connFail}");
            if (!string.IsNullOrEmpty(total) || !string.IsNullOrEmpty(maxWait))
                sb.AppendLine($"Czas oczekiwania: {total} ms / limit: {maxWait} ms");
            if (!string.IsNullOrEmpty(success)) sb.AppendLine($"success: {success}");

            // dopisz max 3 sensowne komunikaty error<…> (bez „Failed.”)
            var pretty = errors.Where(e => !e.Equals("Failed.", StringComparison.OrdinalIgnoreCase)).Take(3).ToList();
            // Example: errors "Failed.", "Failed.", "Timeout" become "Failed.", "Timeout" after
            // Distinct, and only "Timeout" is listed. Distinct compares case-sensitively, while
            // the Failed. filter ignores case.
            if (pretty.Any())
            {
                sb.AppendLine("Szczegóły:");
                foreach (var e in pretty) sb.AppendLine("• " + e);
            }

            // TrimEnd drops the newline left by the last AppendLine.
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// For each name in order, only the first element with that local name (compared ignoring
        /// case) is checked. If that element is blank, the next name is tried, not a later element
        /// with the same name. Value joins all nested text. Returns null when nothing usable is
        /// found.
        /// </summary>
        private static string GetFirstValue(XDocument doc, params string[] names)
        {
            foreach (var n in names)
            {
                var el = doc.Descendants()
                            .FirstOrDefault(e => e.Name.LocalName.Equals(n, StringComparison.OrdinalIgnoreCase));
                if (el != null && !string.IsNullOrWhiteSpace(el.Value))
                    return el.Value.Trim();
            }
            return null;
        }
    }

}
