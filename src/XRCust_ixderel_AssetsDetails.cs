/*
 * Builds a DevExpress asset-details report for one asset and one job card, then lets the caller
 * design, preview or print it. The constructor creates the report and scales a logo into the
 * report header. It then fills named header labels from the asset record and its lookup
 * descriptions, queries the latest check-in date and site barcode, adds a Code 128 barcode when
 * the asset has one, and renders the document. ShowDesigner, ShowReport and PrintReport all work
 * on the report held in Xr, so they depend on the constructor having built it.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Windows.Input;
using ZalteLinCommon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace Tool_Asset_Manager
{
    public class XRCust_ixderel_AssetsDetails
    {
        /// <summary>
        /// Holds the report built by the constructor; the public setter lets callers replace it,
        /// and the three display methods use whatever it holds.
        /// </summary>
        public xrAssetsDetailsIxderel Xr
        {
            get;
            set;
        }

        /// <summary>
        /// noSeqASS selects the asset record and also filters both check-in queries; noJobCard is
        /// only shown as header text.
        /// </summary>
        public XRCust_ixderel_AssetsDetails(int noSeqASS, int noJobCard)
        {
            Xr = new xrAssetsDetailsIxderel();

            Xr.DefaultPrinterSettingsUsing.UsePaperKind = true; 

            // Printable width between the margins; it sets the logo height and the barcode's
            // right-aligned position.
            int DisplayArea = Xr.PageWidth - Xr.Margins.Left - Xr.Margins.Right;
            int heightPicture = 0;

            System.Drawing.Image imageHead = System.Drawing.Image.FromFile(Utility.appPath + @"\logo_name.jpg");
            // Scales the printable width by 288/1932 with integer arithmetic, e.g. 750 gives
            // 216000 / 1932 = 111.
            heightPicture = DisplayArea * 288 / 1932;
            // Width is fixed at 200 while height follows the page width, and ZoomImage fits the
            // picture inside that box without distorting it.
            XRPictureBox picHeader = new XRPictureBox
            {
                Name = "picHeaderCheckOut",
                Image = imageHead,
                WidthF = 200,
                AnchorHorizontal = HorizontalAnchorStyles.Left,
                HeightF = heightPicture,
                Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage,
                TopF = 0,
                LeftF = 0
            };

            // This band, and every label looked up by name below, must exist in the
            // xrAssetsDetailsIxderel layout.
            Xr.Bands["ReportHeader"].Controls.Add(picHeader);

            #region Remplissage des données

            TAM_Assets TAMAssets = new TAM_Assets(noSeqASS);

            Xr.DisplayName = Traduction.sArticle;

            Xr.Bands["ReportHeader"].Controls["lblJobCardNo"].Text = noJobCard.ToString();

            // Each lookup builds a record object from one of the asset's keys only to read its
            // description.
            Xr.Bands["ReportHeader"].Controls["lblsatdescription"].Text = new TAM_SF_AssetType(TAMAssets.ASSNoSF_AssetType).SATDescription;
            Xr.Bands["ReportHeader"].Controls["lblsmadescription"].Text = new SF_Manufacturier(TAMAssets.ASSNoSF_Manufacturier).SMADescription;
            Xr.Bands["ReportHeader"].Controls["lblassmodele"].Text = TAMAssets.ASSModele;
            Xr.Bands["ReportHeader"].Controls["lblassnoserie"].Text = TAMAssets.ASSNoSerie;
            Xr.Bands["ReportHeader"].Controls["lblsacdescription"].Text = new TAM_SF_AssetCondition(TAMAssets.ASSNoSF_AssetCondition).SACDescription;
            Xr.Bands["ReportHeader"].Controls["lblsasdescription"].Text = new TAM_SF_AssetStatus(TAMAssets.ASSNoSF_AssetStatus).SASDescription;

            Xr.Bands["ReportHeader"].Controls["lblAffUDF1"].Text = DBaseRENTAREL.rcLabelUDF1_TAM_ASS;
            Xr.Bands["ReportHeader"].Controls["lblUDF1_Ref"].Text = TAMAssets.ASSUDF1_Ref;
            // The expiry dates are nullable; when one is absent, its label keeps the text from the
            // layout. "d" gives the current culture's short date.
            if (TAMAssets.ASSUDF1_DateExpire != null)
                Xr.Bands["ReportHeader"].Controls["lblUDF1_DateExpire"].Text = TAMAssets.ASSUDF1_DateExpire.Value.ToString("d");
            Xr.Bands["ReportHeader"].Controls["lblUDF1_Note"].Text = TAMAssets.ASSUDF1_Note;

            Xr.Bands["ReportHeader"].Controls["lblAffUDF2"].Text = DBaseRENTAREL.rcLabelUDF2_TAM_ASS;
            Xr.Bands["ReportHeader"].Controls["lblUDF2_Ref"].Text = TAMAssets.ASSUDF2_Ref;
            if (TAMAssets.ASSUDF2_DateExpire != null)
                Xr.Bands["ReportHeader"].Controls["lblUDF2_DateExpire"].Text = TAMAssets.ASSUDF2_DateExpire.Value.ToString("d");
            Xr.Bands["ReportHeader"].Controls["lblUDF2_Note"].Text = TAMAssets.ASSUDF2_Note;

            // Both queries use the same joins, filter and descending order, so FIRST 1 reads the
            // date and the site barcode from the same latest row with action type 1.
            object dtLastCheckIn = ManipulationsDBase.GetUneRowUneColumn("SELECT FIRST 1 ltaDateTime FROM TAM_DETAILCHECKIN_OUT LEFT JOIN TAM_LogTransAssets ON ltaNoSeq = dcioNoLogTransAssets LEFT JOIN SF_CHANTIERS ON schNoSeq = dcioNoSF_Chantiers WHERE ltaTypeOfAction = 1 AND dcioNoAssets = " + noSeqASS + " ORDER BY ltaDateTime desc");
            object schbarcode = ManipulationsDBase.GetUneRowUneColumn("SELECT FIRST 1 schBarcode FROM TAM_DETAILCHECKIN_OUT LEFT JOIN TAM_LogTransAssets ON ltaNoSeq = dcioNoLogTransAssets LEFT JOIN SF_CHANTIERS ON schNoSeq = dcioNoSF_Chantiers WHERE ltaTypeOfAction = 1 AND dcioNoAssets = " + noSeqASS + " ORDER BY ltaDateTime desc");

            // With no matching row the result is null and the label is cleared; otherwise the cast
            // assumes a DateTime, shown with "g" as short date and time.
            if (dtLastCheckIn != null)
                Xr.Bands["ReportHeader"].Controls["lblasslastcheckindate"].Text = ((DateTime)dtLastCheckIn).ToString("g");
            else
                Xr.Bands["ReportHeader"].Controls["lblasslastcheckindate"].Text = "";

            if (schbarcode != null)
                Xr.Bands["ReportHeader"].Controls["lblschbarcode"].Text = schbarcode.ToString();
            else
                Xr.Bands["ReportHeader"].Controls["lblschbarcode"].Text = "";

            #endregion

            #region Création du barcode

            // The barcode is added only when the asset's barcode is not an empty string.
            if (TAMAssets.ASSBarcode != "")
            {
                XRBarCode XRC_barcode2 = new XRBarCode();
                XRC_barcode2.Symbology = new Code128Generator();

                XRC_barcode2.ShowText = true;
                XRC_barcode2.TextAlignment = TextAlignment.MiddleCenter;

                int widthBarCode = 200;
                int heightBarCode = 100;

                XRC_barcode2.Width = widthBarCode;
                XRC_barcode2.Height = heightBarCode;
                XRC_barcode2.TopF = 0;

                XRC_barcode2.LeftF = Xr.PageSize.Width - widthBarCode;
                // Puts the barcode's right edge at the printable width, opposite the left-anchored
                // logo.
                XRC_barcode2.LeftF = DisplayArea - widthBarCode;

                // The upper-cased text is encoded and, with ShowText on, also printed under the
                // bars.
                XRC_barcode2.Text = TAMAssets.ASSBarcode.ToUpper();

                // AutoModule lets the control size the bars to fill its 200-unit width.
                XRC_barcode2.AutoModule = true;

                Xr.Bands["ReportHeader"].Controls.Add(XRC_barcode2);
            }
            #endregion

            // Renders the pages now, so the fit-to-width setting, the preview and printing all
            // work on a built document.
            Xr.CreateDocument();
            Xr.PrintingSystem.Document.AutoFitToPagesWidth = 1;    //Affichage de la page en entière
            // Clears any cursor override so the pointer returns to normal once the report is
            // ready.
            Mouse.OverrideCursor = null;                      //Gestion du curseur : sablier sinon

        }

        //Affiche le designer
        public void ShowDesigner()
        {
            // Opens the designer on Xr; the tool is disposed when the dialog closes.
            using (ReportDesignTool reportDesignTool = new ReportDesignTool(Xr))
            {
                reportDesignTool.ShowDesignerDialog();
            }
        }

        //Affihce le repprts directement
        public void ShowReport()
        {
            // Shows a modal preview of Xr; the tool is disposed after the dialog closes.
            using (DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Xr))
            {
                printTool.ShowPreviewDialog();
            }
        }

        public void PrintReport()
        {
            // Prints the pages already built by CreateDocument in the constructor rather than
            // rendering the report again.
            ReportsMethods.PrintFromPrintSystem(Xr.PrintingSystem, true);
        }

    }
}
