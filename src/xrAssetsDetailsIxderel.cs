// The customer-specific asset detail report that XRCust_ixderel_AssetsDetails fills: the layout of its twin
// xrAssetsDetails plus the three header labels only that customer's report shows.
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
    public class xrAssetsDetailsIxderel : xrAssetsDetails
    {
        public xrAssetsDetailsIxderel()
        {
            foreach (string nom in new[] { "lblJobCardNo", "lblasslastcheckindate", "lblschbarcode" })
                Bands["ReportHeader"].Controls.Add(new XRLabel { Name = nom });
        }
    }
}
