// Stand-in for Telerik Document Processing, Telerik.Windows.Documents.Fixed (RadPdfProcessing) as the
// program calls it: pages of text lines drawn at given positions, written as a PDF file with the
// standard Helvetica font (Polish letters through a font encoding). Written from the program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedPage
    {
        internal readonly List<(double X, double Y, double Size, string Text)> Texts = new List<(double, double, double, string)>();
        /// <summary>Page size in device-independent pixels (1/96 inch).</summary>
        public System.Windows.Size Size { get; set; } = new System.Windows.Size(816, 1056);
    }

    public class RadFixedPageCollection : List<RadFixedPage>
    {
        public RadFixedPage AddPage()
        {
            var p = new RadFixedPage();
            Add(p);
            return p;
        }
    }

    public class RadFixedDocument
    {
        public RadFixedDocument() { }
        public RadFixedDocument(bool createDefaultPage) { if (createDefaultPage) Pages.AddPage(); }
        public RadFixedPageCollection Pages { get; } = new RadFixedPageCollection();
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    /// <summary>Where the next drawing goes, from the page's top-left corner.</summary>
    public class SimplePosition
    {
        public double X { get; private set; }
        public double Y { get; private set; }
        public void Translate(double offsetX, double offsetY) { X = offsetX; Y = offsetY; }
    }

    public class TextProperties
    {
        public double FontSize { get; set; } = 12;
    }

    /// <summary>Draws text on a page at the current position.</summary>
    public class FixedContentEditor
    {
        readonly RadFixedPage page;
        public FixedContentEditor(RadFixedPage page, bool createPageContent) { this.page = page; }
        public SimplePosition Position { get; } = new SimplePosition();
        public TextProperties TextProperties { get; } = new TextProperties();
        public void DrawText(string text) => page.Texts.Add((Position.X, Position.Y, TextProperties.FontSize, text ?? string.Empty));
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    public enum PdfComplianceLevel { None, PdfA1B, PdfA2B, PdfA3B, PdfA2U, PdfA3U }

    public class PdfExportSettings
    {
        public PdfComplianceLevel ComplianceLevel { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;

    /// <summary>Writes a fixed document as PDF.</summary>
    public class PdfFormatProvider
    {
        public PdfExportSettings ExportSettings { get; set; } = new PdfExportSettings();

        // Characters outside Latin-1 that the program prints, mapped to codes of the font encoding.
        static readonly (char Ch, string Glyph)[] Extra =
        {
            ('Ą', "Aogonek"), ('ą', "aogonek"), ('Ć', "Cacute"), ('ć', "cacute"), ('Ę', "Eogonek"), ('ę', "eogonek"),
            ('Ł', "Lslash"), ('ł', "lslash"), ('Ń', "Nacute"), ('ń', "nacute"), ('Ś', "Sacute"), ('ś', "sacute"),
            ('Ź', "Zacute"), ('ź', "zacute"), ('Ż', "Zdotaccent"), ('ż', "zdotaccent")
        };

        static string Encode(string s)
        {
            var sb = new StringBuilder();
            foreach (var ch in s)
            {
                int extra = Array.FindIndex(Extra, e => e.Ch == ch);
                // In this stub a character outside Latin-1 and outside Extra prints as '?', and so
                // do the codes 128 to 159; Telerik can draw such characters by embedding a font.
                // For example, 'ł' is at index 7 of Extra, so it gets code 128 + 7 = 135 and is
                // written as \207.
                int code = extra >= 0 ? 128 + extra : ch < 256 && !(ch >= 128 && ch < 160) ? ch : '?';
                if (code == '(' || code == ')' || code == '\\') sb.Append('\\').Append((char)code);
                else if (code < 32 || code > 126) sb.Append('\\').Append(Convert.ToString(code, 8).PadLeft(3, '0'));
                else sb.Append((char)code);
            }
            return sb.ToString();
        }

        static string N(double d) => d.ToString("0.###", CultureInfo.InvariantCulture);

        /// <summary>
        /// This stub ignores the timeout and ExportSettings.ComplianceLevel: the output is always a
        /// plain PDF 1.4 file that uses the Helvetica font without embedding it. Telerik cancels an
        /// export that runs past the timeout, and it writes PDF/A output with embedded fonts when a
        /// compliance level is set.
        /// </summary>
        public byte[] Export(RadFixedDocument document, TimeSpan timeout)
        {
            var objects = new List<string>();
            int Add(string body) { objects.Add(body); return objects.Count; }
            var diff = new StringBuilder("128");
            foreach (var e in Extra) diff.Append(" /").Append(e.Glyph);
            int font = Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [" + diff + "] >> >>");
            int pagesId = Add(null);
            var kids = new List<int>();
            const double pt = 72.0 / 96.0;
            foreach (var page in document.Pages)
            {
                double w = page.Size.Width * pt, h = page.Size.Height * pt;
                var content = new StringBuilder();
                foreach (var t in page.Texts)
                    content.Append("BT /F1 ").Append(N(t.Size)).Append(" Tf ").Append(N(t.X * pt)).Append(' ').Append(N(h - t.Y * pt - t.Size))
                        .Append(" Td (").Append(Encode(t.Text)).Append(") Tj ET\n");
                var bytes = Encoding.GetEncoding(28591).GetBytes(content.ToString());
                int stream = Add("<< /Length " + bytes.Length + " >>\nstream\n" + Encoding.GetEncoding(28591).GetString(bytes) + "endstream");
                kids.Add(Add("<< /Type /Page /Parent " + pagesId + " 0 R /MediaBox [0 0 " + N(w) + " " + N(h) + "] /Resources << /Font << /F1 " + font + " 0 R >> >> /Contents " + stream + " 0 R >>"));
            }
            objects[pagesId - 1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.ConvertAll(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";
            int catalog = Add("<< /Type /Catalog /Pages " + pagesId + " 0 R >>");

            var latin1 = Encoding.GetEncoding(28591);
            using (var ms = new MemoryStream())
            {
                void W(string s) { var b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
                W("%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    W((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                W("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) W(o.ToString("D10") + " 00000 n \n");
                W("trailer\n<< /Size " + (objects.Count + 1) + " /Root " + catalog + " 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return ms.ToArray();
            }
        }
    }
}
