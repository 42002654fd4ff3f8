/*
 * Splits a free-text second address line into street, house number and apartment number, builds a
 * one-page A4 PDF listing packed items, and reads the local host name. ParseLine2Fallback first
 * normalises the text and removes a street-type prefix. It cuts a trailing tax number only when
 * IsValidNip accepts its checksum, then passes the text through RemoveDuplicateTailNumber and
 * CleanupLine2UserTypos. Finally it consumes space-separated tokens from the end, and whatever is
 * left becomes the street. CreateZebraPdf stands apart from the parsing: it logs any failure and
 * returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Spreadsheet.Model;
using static ixraLio.Parcel.Formatki.UniversalControl;
using PhoneNumbers;
using System.Linq;
using DocumentFormat;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using System.Linq.Expressions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using System.Text.RegularExpressions;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;

namespace ixraLio.Parcel.Formatki
{
    public partial class Orders_cs : RadForm
    {
        /// <summary>
        /// FALLBACK (heurystyki).
        ///
        /// Parsuje Line2:
        /// - ścina końcowy NIP (10 cyfr, poprawny) bez myślników
        /// - obsługuje: m 3, lok 36, nr 12, /36, 36A/3, 85B/13, 13-13
        /// </summary>
        private static void ParseLine2Fallback(string line2, out string ulica, out string nrDomu, out string nrLokalu)
        {
            // Helpers (local functions)
            bool IsHouseToken(string t)
            {
                // Accepts house-style tokens such as "12", "85B", "13-13" or "36A-3"; a slash or
                // any other character rejects the token.
                return Regex.IsMatch(
                    t,
                    @"^\d+[A-Za-z]?(?:-\d+[A-Za-z]?)?$",
                    RegexOptions.CultureInvariant);
            }

            bool IsAptToken(string t)
            {
                // Any run of letters, digits and hyphens counts as an apartment token, so "A" or
                // "3-1" pass but "3/1" does not.
                return Regex.IsMatch(
                    t,
                    @"^[A-Za-z0-9\-]+$",
                    RegexOptions.CultureInvariant);
            }

            bool IsMarker(string t)
            {
                // Case-insensitive markers that may stand before a separate apartment token: "m",
                // "m.", "lok", "lok.", "nr", "apt" and "apt.".
                return Regex.IsMatch(
                    t,
                    @"^(m\.?|m|lok\.?|lok|nr|apt\.?)$",
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            // Outputs start empty so every early return still leaves all three assigned.
            ulica = string.Empty;
            nrDomu = string.Empty;
            nrLokalu = string.Empty;

            // Null is treated as empty; line breaks and commas become spaces so that "Długa 5, m
            // 3" splits into separate tokens.
            string addr = (line2 ?? string.Empty)
                .Replace("\r", " ")
                .Replace("\n", " ")
                .Replace(",", " ");

            addr = Regex.Replace(addr, @"\s+", " ").Trim();

            // Removes one leading prefix like "ul." or "al" only when whitespace follows it, so a
            // word such as "ulica" is left intact.
            addr = Regex.Replace(
                addr,
                @"^\s*(ul|pl|al|os|aleja|gm)\.?\s+",
                "",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant).Trim();

            if (string.IsNullOrWhiteSpace(addr)) return;

            // 1) NIP na końcu (raw 10 cyfr) – walidacja po cyfrach
            Match nipMatch = NipAtEndRegex.Match(addr);
            // Separators inside the matched group are dropped, and the cut happens only for
            // exactly 10 digits with a valid checksum; otherwise the number stays and may later be
            // read as a house number.
            if (nipMatch.Success)
            {
                string digits = new string((nipMatch.Groups["nip"].Value).Where(char.IsDigit).ToArray());
                if (digits.Length == 10 && IsValidNip(digits))
                {
                    addr = addr.Substring(0, nipMatch.Index).TrimEnd();
                }
            }

            // 1.5) Usuń dokładny duplikat końcowy jako tokenów ("... 20/10 20/10") i liczbowy ogon ("... 20 20")
            addr = RemoveDuplicateTailNumber(addr);

            // 1.9) Subtelne błędy użytkownika (np. "20 /10", "20;10", "20 20", "20,20")
            addr = CleanupLine2UserTypos(addr);

            // 2) tokeny
            var parts = addr.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // end marks the last unconsumed token; each matched pattern lowers it, and tokens
            // 0..end form the street.
            int end = parts.Length - 1;

            // "... 20/m10" -> dom=20, lok=10 (marker przyklejony)
            if (end >= 0)
            {
                // Handles a marker glued to the apartment, e.g. "Długa 20/m10" or "20/lok.5" gives
                // house 20 and apartment 10 or 5.
                Match apt = Regex.Match(
                    parts[end],
                    @"^(?<house>\d+[A-Za-z]?)/(?:m\.?|lok\.?|lok|m)\.?(?<apt>[A-Za-z0-9\-]+)$",
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                if (apt.Success)
                {
                    nrDomu = apt.Groups["house"].Value;
                    nrLokalu = apt.Groups["apt"].Value;
                    end -= 1;
                }
            }

            // --- "... 20/m 10" -> dom=20, lok=10 (numer lokalu rozdzielony spacją) ---
            if (string.IsNullOrEmpty(nrDomu) && string.IsNullOrEmpty(nrLokalu) && end >= 1)
            {
                // Handles "Długa 20/m 10": the slash-marker token is at end-1 and the apartment
                // number is the separate last token.
                Match apt2 = Regex.Match(
                    parts[end - 1],
                    @"^(?<house>\d+[A-Za-z]?)/(?<marker>m\.?|lok\.?|lok|m)\.?$",
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                if (apt2.Success && IsAptToken(parts[end]))
                {
                    nrDomu = apt2.Groups["house"].Value;
                    nrLokalu = parts[end];
                    end -= 2;
                }
            }

            // --- "... 44/30" -> dom=44, lok=30 ---
            if (end >= 0 && parts[end].Contains("/"))
            {
                // Splitting into at most two parts means "5/3/1" leaves "3/1" as the second part,
                // which fails IsAptToken, so the token is not consumed.
                var tmp = parts[end].Split(new[] { '/' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (tmp.Length == 2 && IsHouseToken(tmp[0]) && IsAptToken(tmp[1]))
                {
                    nrDomu = tmp[0];
                    nrLokalu = tmp[1];
                    end -= 1;
                }
            }

            // --- "... m 30" -> lok=30 (marker jako osobny token) ---
            if (string.IsNullOrEmpty(nrLokalu) && end >= 1 && IsMarker(parts[end - 1]) && IsAptToken(parts[end]))
            {
                nrLokalu = parts[end];
                end -= 2;
            }

            // 3) Dom + lokal (fallback)
            if (string.IsNullOrEmpty(nrDomu) && end >= 0 && IsHouseToken(parts[end]))
            {
                // "... 20 10" -> 20/10 (oba osobno)
                if (string.IsNullOrEmpty(nrLokalu) && end >= 1 && IsHouseToken(parts[end - 1]))
                {
                    // "Długa 20 10" becomes house 20, apartment 10, but only when both tokens are
                    // house-shaped and no apartment was found yet.
                    nrDomu = parts[end - 1];
                    nrLokalu = parts[end];
                    end -= 2;
                }
                else
                {
                    // A single trailing house token, e.g. "Długa 20", gives house 20 and no
                    // apartment.
                    nrDomu = parts[end];
                    end -= 1;
                }
            }
            else if (!string.IsNullOrEmpty(nrLokalu) && string.IsNullOrEmpty(nrDomu) && end >= 0 && IsHouseToken(parts[end]))
            {
                nrDomu = parts[end];
                end -= 1;
            }

            // 4) ulica
            ulica = string.Join(" ", parts.Take(end + 1)).Trim();
        }




        /// <summary>
        /// Najczęstsze literówki użytkownika w Line2.
        /// </summary>
        private static string CleanupLine2UserTypos(string s)
        {
            // Blank or null input is returned as it came.
            if (string.IsNullOrWhiteSpace(s))
                return s;

            s = s.Trim();

            // "20 /10" / "20/ 10" / "20/  10" -> "20/10"
            s = Regex.Replace(s, @"\s*/\s*", "/");

            // Jeżeli ktoś użył separatora omyłkowo zamiast spacji: "20;10" / "20,10" -> "20 10"
            s = Regex.Replace(s, @"[;,]+", " ");
            s = Regex.Replace(s, @"\s+", " ");

            var words = s.Split(' ').ToList();
            if (words.Count < 2)
                return s;

            // "... 20/10 20/10" -> usuń drugi ogon
            while (words.Count >= 2 && string.Equals(words[words.Count - 1], words[words.Count - 2], StringComparison.OrdinalIgnoreCase))
                words.RemoveAt(words.Count - 1);

            // "... 20/10 10" -> usuń końcowe "10"
            if (words.Count >= 2)
            {
                string last = words[words.Count - 1];
                string prev = words[words.Count - 2];
                // Only one trailing all-digit token is removed, and only when it repeats the
                // previous token or its part after the slash: "20/10 10" becomes "20/10".
                if (Regex.IsMatch(last, @"^\d+$"))
                {
                    if (prev.Equals(last, StringComparison.OrdinalIgnoreCase) ||
                        prev.EndsWith("/" + last, StringComparison.OrdinalIgnoreCase))
                    {
                        words.RemoveAt(words.Count - 1);
                    }
                }
            }

            return string.Join(" ", words).Trim();
        }

        private static bool IsValidNip(string nip10digits)
        {
            // Weighted checksum modulo 11 over the first nine digits. For 1234563218 the sum is
            // 118 and 118 % 11 = 8, which equals the last digit, so the number is valid. A
            // remainder of 10 can never match a single digit.
            int[] weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int sum = 0;
            for (int i = 0; i < 9; i++)
                sum += (nip10digits[i] - '0') * weights[i];

            int control = sum % 11;
            if (control == 10) return false;
            return control == (nip10digits[9] - '0');
        }

        public static byte[] CreateZebraPdf(List<ItemPack> lItems, EventLogHelper evLog)
        {
            byte[] fileBytes;

            try
            {
                var doc = new RadFixedDocument(false);

                // Dodaj nową stronę
                var page = doc.Pages.AddPage();

                // Rozmiar A4 (210 x 297 mm)
                page.Size = new System.Windows.Size(210 / 25.4 * 96, 297 / 25.4 * 96);

                var editor = new FixedContentEditor(page, false);
                double left = 10;
                double top = 10;

                editor.Position.Translate(left, top);
                // The heading is drawn before the font size changes, so only later text uses 12
                // pt.
                editor.DrawText("Lista towarów:");
                editor.TextProperties.FontSize = 12;

                double lineHeight = 16;

                // The heading keeps its position; item lines start one 16-unit line below it.
                editor.Position.Translate(left, top);
                top += lineHeight;

                // All items go on this single page; top grows by 16 per item and no new page is
                // added.
                foreach (var it in lItems)
                {
                    editor.Position.Translate(left, top);
                    // F1 follows the current culture, so quantity 2 prints as "2.0" or "2,0", e.g.
                    // "2.0 x Name [SKU]".
                    editor.DrawText($"{it.Qty.ToString("F1")} x {it.Name} [{it.SKU}]");
                    top += lineHeight;
                }

                editor.TextProperties.FontSize = 10;
                editor.Position.Translate(left, top);
                // The footer sits at 10 pt directly under the last item.
                editor.DrawText("Wydruk labelprint.example");

                var pdfFormatProvider = new PdfFormatProvider();
                // Ustaw na zgodność PDF/A (np. level-1b)
                pdfFormatProvider.ExportSettings.ComplianceLevel = PdfComplianceLevel.PdfA1B;

                // Export is limited to ten seconds; a timeout lands in the catch below.
                fileBytes = pdfFormatProvider.Export(doc, TimeSpan.FromSeconds(10));
            }
            catch (Exception ex)
            {
                // Any failure is logged with its message and the method returns null, so callers
                // must check for null before using the bytes.
                evLog.WriteEntry($"Błąd podczas tworzenia etykiety WZ Zebra. Opis: {ex.Message}", bralaVik.Helpers.New.EventType.Error);
                fileBytes = null;
            }

            return fileBytes;
        }

        public static string HostName()
        {
            // Prefers the DNS host name and falls back to the machine name only when that is
            // empty.
            string hostName = Dns.GetHostName();

            if (!string.IsNullOrEmpty(hostName))
            {
                return hostName;
            }

            return Environment.MachineName;
        }
    }
}
