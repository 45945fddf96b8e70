// Stand-in for DevExpress.XtraReports.UI (DevExpress 14.2): reports, bands and report controls are components that
// hold their bands, controls, bindings and properties; the print and design tools show nothing.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Shape;

namespace DevExpress.XtraReports.UI
{
    public enum BandKind { TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter, PageFooter, BottomMargin }

    public enum XRColumnSortOrder { None, Ascending, Descending }

    public enum HorizontalAnchorStyles { None, Left }

    public enum LineDirection { Horizontal, Vertical }

    public enum SnappingMode { SnapToGrid }

    public partial class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    public partial class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public partial class XRBindingCollection : Collection<XRBinding>
    {
        public void Add(string propertyName, object dataSource, string dataMember)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember, null));
        }

        public void Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
        }
    }

    public partial class XRControl : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public float LeftF { get; set; }
        public float TopF { get; set; }
        public float WidthF { get; set; }
        public float HeightF { get; set; }
        public int Width { get => (int)Math.Round(WidthF); set => WidthF = value; }
        public int Height { get => (int)Math.Round(HeightF); set => HeightF = value; }
        public Font Font { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public HorizontalAnchorStyles AnchorHorizontal { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
    }

    // Controls are found by name whatever the case of the letters.
    public partial class XRControlCollection : Collection<XRControl>
    {
        public XRControl this[string name] => this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl control in controls)
                Add(control);
        }
    }

    public partial class XRLabel : XRControl
    {
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
    }

    public partial class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; }
    }

    public partial class XRLine : XRControl
    {
        public LineDirection LineDirection { get; set; }
    }

    public partial class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public partial class XRBarCode : XRControl
    {
        public Code128Generator Symbology { get; set; }
        public bool ShowText { get; set; } = true;
        public bool AutoModule { get; set; }
    }

    public partial class XRShape : XRControl
    {
        public ShapeRectangle Shape { get; set; }
    }

    public abstract partial class Band : XRControl
    {
        public abstract BandKind BandKind { get; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    // Bands are found by name (whatever the case of the letters) or by kind.
    public partial class BandCollection : Collection<Band>
    {
        public Band this[string name] => this.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
        public Band this[BandKind kind] => this.FirstOrDefault(b => b.BandKind == kind);

        public void AddRange(Band[] bands)
        {
            foreach (Band band in bands)
                Add(band);
        }
    }

    public partial class TopMarginBand : Band
    {
        public override BandKind BandKind => BandKind.TopMargin;
    }

    public partial class BottomMarginBand : Band
    {
        public override BandKind BandKind => BandKind.BottomMargin;
    }

    public partial class ReportHeaderBand : Band
    {
        public override BandKind BandKind => BandKind.ReportHeader;
    }

    public partial class ReportFooterBand : Band
    {
        public override BandKind BandKind => BandKind.ReportFooter;
        public bool PrintAtBottom { get; set; }
    }

    public partial class PageHeaderBand : Band
    {
        public override BandKind BandKind => BandKind.PageHeader;
    }

    public partial class PageFooterBand : Band
    {
        public override BandKind BandKind => BandKind.PageFooter;
    }

    public partial class GroupHeaderBand : Band
    {
        public override BandKind BandKind => BandKind.GroupHeader;
        public bool RepeatEveryPage { get; set; }
    }

    public partial class GroupFooterBand : Band
    {
        public override BandKind BandKind => BandKind.GroupFooter;
    }

    public partial class DetailBand : Band
    {
        public override BandKind BandKind => BandKind.Detail;
        public bool KeepTogether { get; set; }
        public bool KeepTogetherWithDetailReports { get; set; }
    }

    public partial class DetailReportBand : Band
    {
        public override BandKind BandKind => BandKind.DetailReport;
        public BandCollection Bands { get; } = new BandCollection();
        public object DataSource { get; set; }
        public int Level { get; set; }
    }

    // The page is Letter in hundredths of an inch; CreateDocument hands the report's margins to its printing system.
    public partial class XtraReport : Component, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        public string DisplayName { get; set; }
        public string Version { get; set; }
        public SnappingMode SnappingMode { get; set; }
        public PrinterSettingsUsing DefaultPrinterSettingsUsing { get; } = new PrinterSettingsUsing();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public Size PageSize { get; set; } = new Size(850, 1100);
        public int PageWidth => PageSize.Width;
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        public void CreateDocument()
        {
            PrintingSystem.PageSettings.LeftMargin = Margins.Left;
            PrintingSystem.PageSettings.RightMargin = Margins.Right;
            PrintingSystem.PageSettings.TopMargin = Margins.Top;
            PrintingSystem.PageSettings.BottomMargin = Margins.Bottom;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public partial class ReportPrintTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public PrintingSystemBase PrintingSystem => report.PrintingSystem;

        public void ShowPreviewDialog()
        {
        }

        public void Dispose()
        {
        }
    }

    public partial class ReportDesignTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportDesignTool(XtraReport report)
        {
            this.report = report;
        }

        public void ShowDesignerDialog()
        {
        }

        public void Dispose()
        {
        }
    }
}
