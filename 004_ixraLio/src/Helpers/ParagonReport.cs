/*
 * Builds a receipt-style PDF from a header text, a list of sale lines and payment details, using
 * Telerik Reporting. The private constructor fills three panels (header, detail, footer) top to
 * bottom. Each add-line helper places a text box at the row given by the shared counter totalLines
 * and then increments it. After each panel is filled, the panel and its section are sized to the
 * rows used, and the counter is reset so the next panel starts at its top. GetPDF is the only
 * entry point: it builds the report, renders it to PDF and returns the bytes.
 */
using lormeVan.Fiscalization.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;
using System.IO;

namespace ixraLio.Helpers
{
    public class ParagonReport : Report
    {
        /// <summary>
        /// One VAT summary row: the label built from the rate group's letter and rate, and the tax
        /// amount extracted from that group's gross total.
        /// </summary>
        public class AmountVat
    {
           public string VAT { get; set; }
           public decimal Amount { get; set; }
    }

        /// <summary>
        /// Row index inside the panel currently being filled; both add-line helpers read it for the
        /// Y position (row × 3.5 mm) and then increment it.
        /// </summary>
        int totalLines;
        private Panel detailPanel;
        private Panel footerPanel;
        private Panel headerPanel;
        private ParagonReport(string headers, List<lormeVan.Fiscalization.Interface.Line> lines, string nrDok, string nrKasy, string platnosc, DateTime data)
        {
            // Splitting an empty string still yields one element, so the header always gets at
            // least one, possibly blank, row.
            var header = headers.Split('\n');

            // Group lines by VATABC and VAT percentage
            var groupedLines = lines
                .GroupBy(l => new { l.VATABC, l.VAT })
                .OrderBy(g => g.Key.VATABC)
                .ToList();

            // Calculate total content height in mm (3.5mm per line)
            int contentLines = lines.Count*2;
            // Each group later adds two detail rows: one "Sp.op." line and one "PTU" line.
            int footerLines = groupedLines.Count * 2; // line per group
            int fixedLines = 3; // summary lines count
            int footerFixedLines = 4; // header + footer lines count
            double backPageHeight = (contentLines + footerLines + fixedLines + footerFixedLines + header.Length + 1) * 3.5;

            // Set page size (58mm width, dynamic height based on content)
            this.PageSettings.PaperKind = PaperKind.Custom;
            this.PageSettings.PaperSize = new SizeU(Unit.Mm(58), Unit.Mm(backPageHeight));
            // 58 mm paper minus 3 mm on each side leaves the 52 mm width used by every panel and
            // text box.
            this.PageSettings.Margins = new MarginsU(Unit.Mm(3), Unit.Mm(3), Unit.Mm(3), Unit.Mm(3));

            // Add report header
            ReportHeaderSection headerSection = new ReportHeaderSection
            {
                Height = Unit.Mm(30)
            };
            headerPanel = new Panel
            {
                Location = new PointU(Unit.Mm(0), Unit.Mm(0)),
                Size = new SizeU(Unit.Mm(52), Unit.Mm(1))
            };
            foreach (var headerLine in header)
            {
                AddDetailLine(headerPanel, headerLine, HorizontalAlign.Center);
            }
            AddDetailLine(headerPanel, "PARAGON FISKALNY", HorizontalAlign.Center, 12, true);
            AddDetailLine(headerPanel, "(kopia elektroniczna)", HorizontalAlign.Center, 10, true);

            // Recalculate header height
            double headerHeight = totalLines * 3.5;
            // Height follows the rows actually added, e.g. 4 header lines plus the 2 title lines
            // give 6 × 3.5 = 21 mm.
            headerPanel.Size = new SizeU(Unit.Mm(52), Unit.Mm(headerHeight));
            headerSection.Height = Unit.Mm(headerHeight);

            // Must happen before the detail panel is filled, or its rows would start below the
            // header's last row.
            totalLines = 0; // Reset for content
            headerSection.Items.Add(headerPanel);
            this.Items.Add(headerSection);



            // Add content lines dynamically
            DetailSection detailSection = new DetailSection
            {
                Height = Unit.Mm(1) // Temporary, will be updated
            };
            this.Items.Add(detailSection);

            detailPanel = new Panel
            {
                Location = new PointU(Unit.Mm(0), Unit.Mm(0)),
                Size = new SizeU(Unit.Mm(52), Unit.Mm(1)) // Temporary, will be updated
            };
            detailSection.Items.Add(detailPanel);

            decimal totalAmount = 0;
            foreach (var line in lines)
            {
                // Prices are treated as gross: the line total is price × quantity with no tax
                // added, and totalAmount is the gross sum shown later as SUMA PLN.
                decimal lineTotal = line.Price * line.Qty;
                totalAmount += lineTotal;

                // Line 1: Name
                AddDetailLine(detailPanel, line.Name ?? "", HorizontalAlign.Left);

                // Line 2: Qty * Price = Total
                AddDetailLine(detailPanel, $"{line.Qty} {line.JM} * {line.Price:0.00} = {lineTotal:0.00}{line.VATABC}", HorizontalAlign.Right);
            }
            // Group lines by VATABC and calculate summarizing amounts
            var vatSummaries = new List<AmountVat>();
            foreach (var group in groupedLines)
            {
                // Gross total of all lines sharing both the same VAT letter and the same VAT text,
                // since groups are keyed on both fields.
                decimal summarizing = group.Sum(l => l.Price * l.Qty);
                // Tax is gross minus net, with net = gross / (1 + rate/100) rounded to 2 places;
                // e.g. gross 123.00 at "23%" gives net 100.00 and tax 23.00. decimal.Parse throws
                // if the text left after removing "%" is not a number.
                decimal vatAmount = summarizing - Math.Round(summarizing / (1 + decimal.Parse(group.Key.VAT.Replace("%", string.Empty)) / 100), 2);
                AddDetailLineDual(detailPanel, $"Sp.op. {group.Key.VATABC}:", $"{summarizing:0.00}");
                string VAT = group.Key.VAT;
                // The label always shows a percent sign, whether or not the source VAT text had
                // one.
                if (!VAT.Contains("%"))
                    VAT = VAT + "%";
                vatSummaries.Add(new AmountVat
                {
                    Amount = vatAmount,
                    VAT = "PTU " + group.Key.VATABC + "=" + VAT,
                });
            }

            // Add VAT summary lines
            decimal vatTotal = 0;
            foreach (var vat in vatSummaries)
            {
                AddDetailLineDual(detailPanel, vat.VAT, $"{vat.Amount:0.00}");
                vatTotal += vat.Amount;
            }
            // Total tax is the sum of the per-group amounts that were already rounded, not a
            // rounding of one overall figure.
            AddDetailLineDual(detailPanel, "SUMA PTU", $"{vatTotal:0.00}");
            AddDetailLineDual(detailPanel, "SUMA PLN", $"{totalAmount:0.00}", 11, true);

            // Recalculate detail height
            double detailHeight = totalLines * 3.5;
            detailPanel.Size = new SizeU(Unit.Mm(52), Unit.Mm(detailHeight));
            detailSection.Height = Unit.Mm(detailHeight);

            // Same reset as before the detail panel, so footer rows start at its top.
            totalLines = 0; // Reset for content

            // Add report footer
            ReportFooterSection footerSection = new ReportFooterSection
            {
                Height = Unit.Mm(25)
            };
            footerPanel = new Panel
            {
                Location = new PointU(Unit.Mm(0), Unit.Mm(0)),
                Size = new SizeU(Unit.Mm(52), Unit.Mm(1))
            };
            footerSection.Items.Add(footerPanel);

            AddDetailLine(footerPanel, "ROZLICZENIE PŁATNOŚCI", HorizontalAlign.Center);
            // The paid amount printed is the computed gross total; platnosc only goes into the
            // label text.
            AddDetailLineDual(footerPanel, "ZAPŁACONO " + platnosc + " PLN", $"{totalAmount:0.00}");
            AddDetailLine(footerPanel, nrKasy, HorizontalAlign.Center);
            AddDetailLineDual(footerPanel, "NUMER", nrDok);



            // Recalculate footer height
            double footerHeight = totalLines * 3.5;
            footerPanel.Size = new SizeU(Unit.Mm(52), Unit.Mm(footerHeight));
            footerSection.Height = Unit.Mm(footerHeight);

            // Update page height dynamically
            this.PageSettings.PaperSize = new SizeU(Unit.Mm(58), headerSection.Height + detailSection.Height + footerSection.Height + Unit.Mm(66));
            this.Items.Add(footerSection);
        }

        /// <summary>
        /// Adds one full-width (52 mm) row to the given panel at the current totalLines position;
        /// the helpers' call order defines the vertical order of rows.
        /// </summary>
        private void AddDetailLine(Panel panel, string text, HorizontalAlign textAlign, int size = 8, bool isBold = false)
        {
            TextBox lineTextBox = new TextBox
            {
                Value = text,
                Location = new PointU(Unit.Mm(0), Unit.Mm(totalLines * 3.5)), // 3.5mm per line
                Size = new SizeU(Unit.Mm(52), Unit.Mm(3.5))
            };
            lineTextBox.Style.Font.Name = "Courier New";
            lineTextBox.Style.Font.Size = Unit.Point(size);
            lineTextBox.Style.Font.Bold = isBold;
            lineTextBox.Style.TextAlign = textAlign;
            lineTextBox.Style.VerticalAlign = VerticalAlign.Middle;
            panel.Items.Add(lineTextBox);
            // Only one row is consumed here, even for larger title font sizes.
            totalLines++;
        }
        /// <summary>
        /// Adds one row split into two 26 mm halves: label left-aligned, value right-aligned, at
        /// the same Y.
        /// </summary>
        private void AddDetailLineDual(Panel panel, string leftText, string rightText, int size = 8, bool isBold = false)
        {
            // Left-aligned text
            TextBox leftTextBox = new TextBox
            {
                Value = leftText,
                Location = new PointU(Unit.Mm(0), Unit.Mm(totalLines * 3.5)),
                Size = new SizeU(Unit.Mm(26), Unit.Mm(3.5))
            };
            leftTextBox.Style.Font.Name = "Courier New";
            leftTextBox.Style.Font.Size = Unit.Point(size);
            leftTextBox.Style.Font.Bold = isBold;
            leftTextBox.Style.TextAlign = HorizontalAlign.Left;
            leftTextBox.Style.VerticalAlign = VerticalAlign.Middle;

            // Right-aligned text
            TextBox rightTextBox = new TextBox
            {
                Value = rightText,
                Location = new PointU(Unit.Mm(26), Unit.Mm(totalLines * 3.5)),
                Size = new SizeU(Unit.Mm(26), Unit.Mm(3.5))
            };
            rightTextBox.Style.Font.Name = "Courier New";
            rightTextBox.Style.Font.Size = Unit.Point(size);
            rightTextBox.Style.Font.Bold = isBold;
            rightTextBox.Style.TextAlign = HorizontalAlign.Right;
            rightTextBox.Style.VerticalAlign = VerticalAlign.Middle;

            panel.Items.Add(leftTextBox);
            panel.Items.Add(rightTextBox);
            // Both boxes share one row, so the counter advances once.
            totalLines++;
        }
        /// <summary>
        /// Receipts are always built with the current time passed to the constructor.
        /// </summary>
        public static byte[] GetPDF(string headers, List<lormeVan.Fiscalization.Interface.Line> lines, string nrDok, string nrKasy, string platnosc)
        {
            ParagonReport report = new ParagonReport(headers, lines, nrDok, nrKasy, platnosc, DateTime.Now);
            Telerik.Reporting.Processing.ReportProcessor reportProcessor = new Telerik.Reporting.Processing.ReportProcessor();
            // Renders with the "PDF" format and no device info.
            Telerik.Reporting.Processing.RenderingResult result = reportProcessor.RenderReport("PDF", new InstanceReportSource { ReportDocument = report }, null);
            string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
            // Writes a copy of the rendered bytes to a uniquely named file in the temp folder; the
            // same bytes are then returned to the caller.
            System.IO.File.WriteAllBytes(fileName, result.DocumentBytes);
            return result.DocumentBytes;
        }
    }

}
