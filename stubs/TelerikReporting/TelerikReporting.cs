// Stand-in for Telerik Reporting (Telerik.Reporting, .Drawing, .Processing; no registry serves it).
// The report model (report, sections, panels, text boxes, units, sizes, styles) holds what the
// program builds; the rendering engine is not rebuilt: ReportProcessor.RenderReport refuses with
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public abstract class ReportItemBase
    {
        public ReportItemCollection Items { get; } = new ReportItemCollection();
    }

    public class ReportItemCollection : List<ReportItemBase> { }

    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public SizeU PaperSize { get; set; }
        public MarginsU Margins { get; set; }
    }

    public class Report : ReportItemBase
    {
        public PageSettings PageSettings { get; } = new PageSettings();
    }

    public abstract class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
    }

    public class ReportHeaderSection : ReportSectionBase { }
    public class DetailSection : ReportSectionBase { }
    public class ReportFooterSection : ReportSectionBase { }

    public abstract class ReportItem : ReportItemBase
    {
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public Style Style { get; } = new Style();
    }

    public class Panel : ReportItem { }

    public class TextBox : ReportItem
    {
        public string Value { get; set; } = string.Empty;
    }

    public abstract class ReportSource { }

    public class InstanceReportSource : ReportSource
    {
        public Report ReportDocument { get; set; }
    }
}

namespace Telerik.Reporting.Drawing
{
    public struct Unit
    {
        private readonly double mm;

        private Unit(double mm) => this.mm = mm;

        public static Unit Mm(double value) => new Unit(value);
        /// <summary>
        /// Points become millimetres as soon as the value is made (72 pt = 25.4 mm, so 10 pt is
        /// about 3.53 mm), and the struct keeps no unit type. Telerik's Unit keeps the value
        /// together with its UnitType instead.
        /// </summary>
        public static Unit Point(double value) => new Unit(value * 25.4 / 72.0);

        public static Unit operator +(Unit a, Unit b) => new Unit(a.mm + b.mm);
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; set; }
        public Unit Height { get; set; }
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; set; }
        public Unit Y { get; set; }
    }

    public struct MarginsU
    {
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Unit Left { get; set; }
        public Unit Right { get; set; }
        public Unit Top { get; set; }
        public Unit Bottom { get; set; }
    }

    public enum HorizontalAlign { Left, Center, Right, Justify }
    public enum VerticalAlign { Top, Middle, Bottom }

    public class Font
    {
        public string Name { get; set; } = "Arial";
        public Unit Size { get; set; } = Unit.Point(10);
        public bool Bold { get; set; }
    }

    public class Style
    {
        public Font Font { get; } = new Font();
        public HorizontalAlign TextAlign { get; set; }
        public VerticalAlign VerticalAlign { get; set; }
    }
}

namespace Telerik.Reporting.Processing
{
    public class RenderingResult
    {
        public byte[] DocumentBytes { get; internal set; }
    }

    public class ReportProcessor
    {
        /// <summary>The rendering engine is not part of this build: every call refuses.</summary>
        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
            => throw new NotSupportedException("Telerik Reporting's rendering engine is not available here: the report can't be rendered as " + format + ".");
    }
}
