// Stand-in for the DevExpress 14.2 report members the ZalteLinCommon reports use (data source, page orientation, groups,
// sort and summary fields, preview model, print tool); they hold their values, nothing is rendered, printed or exported.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    public enum SummaryRunning { Group, Report }

    public enum SummaryFunc { Sum }

    public partial class XtraReport
    {
        public object DataSource { get; set; }
        public bool Landscape { get; set; }

        public void ExportToPdf(string path)
        {
        }
    }

    public partial class XRControl
    {
        public Color BackColor { get; set; }
    }

    public partial class XRLabel
    {
        public XRSummary Summary { get; set; }
    }

    public partial class XRSummary
    {
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString)
        {
            Running = running;
            Func = func;
            FormatString = formatString;
        }

        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; }
    }

    public partial class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public partial class GroupFieldCollection : Collection<GroupField>
    {
    }

    public partial class GroupHeaderBand
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public int Level { get; set; }
    }

    public partial class GroupFooterBand
    {
        public int Level { get; set; }
    }

    public partial class DetailBand
    {
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
    }
}

namespace DevExpress.XtraPrinting
{
    public partial class PrintTool : IDisposable
    {
        public PrintTool(PrintingSystemBase printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public PrintingSystemBase PrintingSystem { get; }

        public void Print()
        {
        }

        public bool? PrintDialog()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}

namespace DevExpress.Xpf.Printing
{
    public partial interface IDocumentPreviewModel
    {
    }

    public partial class XtraReportPreviewModel : IDocumentPreviewModel
    {
        public XtraReportPreviewModel(XtraReport report)
        {
            Report = report;
        }

        public XtraReport Report { get; }
    }

    public partial class DocumentPreview
    {
        public IDocumentPreviewModel Model { get; set; }
    }
}
