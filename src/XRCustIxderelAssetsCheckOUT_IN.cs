/*
 * Builds a printable delivery note ("OUT") or return note ("IN") for one asset transaction, using
 * the DevExpress report in Xr and data read through ZalteLinCommon.ManipulationsDBase. The
 * constructor does all the work in one pass. It checks that the transaction record exists, then
 * loads the asset ids, driver, job site and consumables. Next it adds mode-specific header,
 * signature footer and comment controls, binds the asset and consumable tables, and finally builds
 * the document. Many controls are added under a Name and later fetched back by that Name, so each
 * one must be added before any line that reads it. ShowDesigner, ShowReport and PrintReport only
 * use the finished Xr. ShowReport and PrintReport apply paper, orientation and margins stored in
 * config_general.xml, and ShowReport writes back any change the user makes in the preview.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Tool_Asset_Manager
{

    /// <summary>
    /// Description résumée de XRCustIxderelAssetsCheckOUT_IN.
    /// </summary>
    public class XRCustIxderelAssetsCheckOUT_IN
    {
        /// <summary>
        /// The report being built. It is created first in the constructor, so it is non-null even
        /// when construction stops early. In that case it has no data bound and no document
        /// created.
        /// </summary>
        public xrCust_ixderel_AssetsCheckOut_In Xr { get; set; }

        /// <summary>
        /// noSeqLogTransAssets is the ltaNoSeq key of the transaction and is also the number
        /// printed as the note number. modeIn_Out is compared case-sensitively with "OUT" and "IN"
        /// only, so "out" or "In" matches neither branch.
        /// </summary>
        public XRCustIxderelAssetsCheckOUT_IN(int noSeqLogTransAssets, string modeIn_Out)
        {
            // Created before validation so that Xr exists even if the constructor returns early
            // from the existence check below.
            Xr = new xrCust_ixderel_AssetsCheckOut_In();

            // Makes the report take its paper kind from the default printer settings. ShowReport
            // and PrintReport later override PaperKind from the configuration file.
            Xr.DefaultPrinterSettingsUsing.UsePaperKind = true;
            // OUT requires a TAM_LogTransAssets row with ltaTypeOfAction = 2, and IN requires
            // ltaTypeOfAction = 1. A row that exists but has the other action type fails the check
            // the same way as a missing row.
            if (modeIn_Out == "OUT")
            {
                // Only a null result from the lookup counts as missing. The LEFT JOIN keeps the
                // log row even when it has no detail lines.
                if (ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 2 AND ltaNoSeq = " + noSeqLogTransAssets) == null)
                {
                    // The class does not override ToString, so the message ends with the type's
                    // full name, Tool_Asset_Manager.XRCustIxderelAssetsCheckOUT_IN.
                    DevExpress.Xpf.Core.DXMessageBox.Show("Le noSeq n'existe pas dans la table TAM_LogTransAssets (" + ToString() + ")");
                    // Returns before the wait cursor is set, so nothing needs restoring. The
                    // caller still gets an instance, but its Xr has no bound data and no created
                    // document.
                    return;
                }
            }
            else if (modeIn_Out == "IN")
            {
                // Same check as the OUT branch, but for action type 1.
                if (ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 1 AND ltaNoSeq = " + noSeqLogTransAssets) == null)
                {
                    // Same message as the OUT branch; it does not say which mode failed.
                    DevExpress.Xpf.Core.DXMessageBox.Show("Le noSeq n'existe pas dans la table TAM_LogTransAssets (" + ToString() + ")");
                    // As in the OUT branch, the early return leaves Xr unbuilt.
                    return;
                }
            }




            // The wait cursor stays on until the end of the constructor, covering all the queries
            // and the CreateDocument call below.
            Mouse.OverrideCursor = Cursors.Wait;

            // Collects the asset ids (dcioNoAssets) from every detail line of this transaction.
            // This list drives both the asset table and the loan-agreement comments.
            List<int> listIntAssets = ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumnFromInt("dcioNoAssets", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets);

            // The filter helper takes strings, so each id is turned into text first, for example
            // 12 becomes "12".
            List<string> listStrAssets = listIntAssets.Select(s => s.ToString()).ToList();
            // The helper joins one assNoSeq condition per id with OR. The parentheses make the
            // whole group a single condition, so it can be used alone in a WHERE clause both for
            // the comments query and for the asset table query.
            string filterAssets = "(" + ZalteLinCommon.ManipulationsDBase.CreateFilterStringFromListStrEtChampsNoSeq("assNoSeq", listStrAssets, "OR", false) + ")";

            // MAX collapses all detail lines to one driver id, so if lines name different drivers,
            // the highest id wins. Convert.ToInt32 turns a null reference into 0, and that 0 is
            // then used in the Conducteurs lookup.
            int intNoConducteur = Convert.ToInt32(ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("MAX(dcioNoConducteurs)", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets));

            // The job site id is reduced the same way as the driver id above, to the single
            // highest DCIONOSF_CHANTIERS value among the transaction's detail lines.
            int intNoSFChantier = Convert.ToInt32(ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("MAX(DCIONOSF_CHANTIERS)", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets));

            // Loads consumables, meaning detail lines with dcioNoPieces > 0. The inner JOIN on
            // Pieces drops lines whose part is not found, while the LEFT JOINs keep parts that
            // have no unit or manufacturer.
            System.Data.DataTable dt = ZalteLinCommon.ManipulationsDBase.GetDataTable("SELECT dcioQte, sumCodeUnite, piBarcode, piDescription, piNumero, smaDescription FROM TAM_DETAILCHECKIN_OUT JOIN Pieces ON dcioNoPieces = piNoSeq LEFT JOIN SF_UnitesMesure ON sumNoSeq = PINOSF_UNITESMESURE LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier WHERE DCIONOLOGTRANSASSETS = " + noSeqLogTransAssets + " AND dcioNoPieces > 0");
            // The band and its child bands and labels are looked up by the names they have in the
            // report class. Renaming them there makes these casts and lookups fail.
            DetailReportBand aDetailReportBandCons = (DetailReportBand)Xr.Bands["drCONS"];

            // The consumables section is filled only when at least one row came back; otherwise
            // the whole band is hidden.
            if (dt.Rows.Count > 0)
            {
                // The band iterates over dt, and each label below is bound to one column of the
                // same table. Quantities use "{0:n2}", so a quantity of 3 prints as 3.00, with
                // separators that follow the current culture.
                aDetailReportBandCons.DataSource = dt;
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSTitle"]).Text = ZalteLinCommon.Traduction.sConsommables + ":";
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSQte"]).Text = ZalteLinCommon.Traduction.sQte;
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSUnit"]).Text = ZalteLinCommon.Traduction.sUnite;
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSBarcode"]).Text = ZalteLinCommon.Traduction.sCodeABarre;
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSNumero"]).Text = ZalteLinCommon.Traduction.sNumero;
                ((XRLabel)((Band)aDetailReportBandCons.Bands["ReportHeaderCONS"]).Controls["lblHeader_CONSDescription"]).Text = ZalteLinCommon.Traduction.sDescription;

                ((XRLabel)((Band)aDetailReportBandCons.Bands["DetailCONS"]).Controls["lblCONSQty"]).DataBindings.Add("Text", dt, "dcioQte", "{0:n2}");
                ((XRLabel)((Band)aDetailReportBandCons.Bands["DetailCONS"]).Controls["lblCONSUnit"]).DataBindings.Add("Text", dt, "sumCodeUnite");
                ((XRLabel)((Band)aDetailReportBandCons.Bands["DetailCONS"]).Controls["lblCONSBarcode"]).DataBindings.Add("Text", dt, "piBarcode");
                ((XRLabel)((Band)aDetailReportBandCons.Bands["DetailCONS"]).Controls["lblCONSNumero"]).DataBindings.Add("Text", dt, "piNumero");
                ((XRLabel)((Band)aDetailReportBandCons.Bands["DetailCONS"]).Controls["lblCONSDescription"]).DataBindings.Add("Text", dt, "piDescription");
            }
            else
            {
                // Hiding the band keeps an empty consumables heading off the note when the
                // transaction has only assets.
                aDetailReportBandCons.Visible = false;
            }


            // The printable width between the margins, used as the base for all widths and
            // positions below. For example, PageWidth 850 with margins of 100 each gives 650. All
            // the worked numbers below use this width of 650.
            int width = Xr.PageWidth - Xr.Margins.Left - Xr.Margins.Right;

            // Height of one header field row. Signature rows in the footer use this value plus 7,
            // which is 30.
            float lineLbLHeight = 23;
            // Caption width of the left header column ("To:"/"From:", "Job Site:"). Its value
            // boxes run from 75 to width/2, so 75 to 325 when the width is 650.
            float textLblLabelWidth = 75;
            // Caption width of the right header column ("Date:", note number), which starts at
            // width/2. Its value boxes run from width/2 + 125 to the right edge, so 450 to 650
            // when the width is 650.
            float textLblLabelWidth2 = 125;
            // Left inset of the footer signature grid. The grid is inset by this amount on both
            // sides, so its width is width minus 10.
            float footerLeftMargin = 5;
            // Top offset of the footer's "Signatures" title; every footer row is placed relative
            // to it.
            float footerTopMargin = 5;
            // Set from the chosen header image branch. Header field rows start just below this
            // height.
            int picHeaderHeight = 0;
            // Set from the chosen footer image branch. It feeds the position of the page-number
            // row.
            int picFooterHeight = 0;
            // Top of the first header field row, computed once the header image height is known.
            float labelTop = 0;

            if (modeIn_Out == "OUT")
            {
                // Name under which this report is shown for the OUT mode.
                Xr.DisplayName = "Material Delivery Note";
                // ############################### HEADER
                System.Drawing.Image imgHeader = System.Drawing.Image.FromFile(ZalteLinCommon.Utility.appPath + "\\header_check_out.jpg");
                // The height is the width scaled by 288/1932, computed with integer arithmetic.
                // With a width of 650 this gives 187200 / 1932 = 96 after truncation. ZoomImage
                // then fits the picture into that box.
                picHeaderHeight = width * 288 / 1932;
                // Placed at the very top of PageHeader and spanning the full width, so header
                // field rows go below it at labelTop.
                XRPictureBox picHeaderCheckOut = new XRPictureBox
                {
                    Name = "picHeaderCheckOut",
                    Image = imgHeader,
                    WidthF = width,
                    HeightF = picHeaderHeight,
                    Sizing = ImageSizeMode.ZoomImage,
                    TopF = 0,
                    LeftF = 0,
                };
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(picHeaderCheckOut);


                // ############################### FOOTER
                // === SIGNATURES ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel() { Name = "lblSignatures", Text = "Signatures", TopF = footerTopMargin, LeftF = footerLeftMargin, HeightF = lineLbLHeight + 7, WidthF = width - footerLeftMargin * 2, Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold) });


                // === Ligne du signatures ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line1",
                    TopF = footerTopMargin + lineLbLHeight + 7,     // position Y sur la page   
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === lblDispatcherName ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblDispatcherName",
                    Text = "Dispatcher Name:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line1"].TopF + 7,
                    LeftF = footerLeftMargin,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === lblDispatcherSignature ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblDispatcherSignature",
                    Text = "Dispatcher Signature:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line1"].TopF + 7,
                    LeftF = footerLeftMargin + width / 2,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === Ligne entre le dispatcher et le receiver ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line2",
                    TopF = footerTopMargin + (lineLbLHeight + 7) * 2,     // position Y sur la page   
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === lblReceiverName ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblReceiverName",
                    Text = "Receiver Name:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line2"].TopF + 7,
                    LeftF = footerLeftMargin,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === lblReceiverCompany ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblReceiverCompany",
                    Text = "Receiver Company:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line2"].TopF + 7,
                    LeftF = footerLeftMargin + width / 2,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });


                // === Ligne entre le receiver date et la signature du receiver ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line3",
                    TopF = footerTopMargin + (lineLbLHeight + 7) * 3,     // position Y sur la page   
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === lblReceivedDate ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblReceivedDate",
                    Text = "Received Date:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line3"].TopF + 7,
                    LeftF = footerLeftMargin,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === lblReceiverSignature ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblReceiverSignature",
                    Text = "Receiver Signature:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line3"].TopF + 7,
                    LeftF = footerLeftMargin + width / 2,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });


                // === Ligne du footer ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line4",
                    TopF = footerTopMargin + (lineLbLHeight + 7) * 4,     // position Y sur la page   
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === Ligne vertical du footer des signatures ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "lineVertical",
                    LineDirection = LineDirection.Vertical,
                    TopF = footerTopMargin + lineLbLHeight + 8,     // position Y sur la page   
                    LeftF = width / 2,    // position X sur la page
                    HeightF = (lineLbLHeight + 7) * 3,
                    WidthF = 1,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });


                // The signature grid above stacks in 30-unit rows from a top of 5. line1 is at 35,
                // line2 at 65, line3 at 95 and line4 at 125, and each label sits 7 below its line.
                // The vertical divider at width/2 runs from 36 for 90 units. Labels read their
                // line's TopF by Name, so each line must be added before its labels.
                System.Drawing.Image imgFooter = System.Drawing.Image.FromFile(ZalteLinCommon.Utility.appPath + "\\page_footer_check_out.jpg");
                // Scaled like the header image, using 108/1957. With a width of 650: 70200 / 1957
                // = 35 after truncation.
                picFooterHeight = width * 108 / 1957;
                // Sits 10 below line4, so at 135. Its Name, picPageFooterCheckOut, is looked up
                // later to place the page numbers beneath it.
                XRPictureBox picPageFooterCheckOut = new XRPictureBox
                {
                    Name = "picPageFooterCheckOut",
                    Image = imgFooter,
                    WidthF = width,
                    HeightF = picFooterHeight,
                    Sizing = ImageSizeMode.ZoomImage,
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line4"].TopF + 10,
                    LeftF = 0,
                };
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(picPageFooterCheckOut);


                // === Comments ===
                ((Band)Xr.Bands["ReportFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblAffComments",
                    Text = "Comments:",
                    TopF = 0,
                    LeftF = 0,
                    HeightF = lineLbLHeight,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold)
                });


                ((Band)Xr.Bands["ReportFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblComments",
                    TopF = lineLbLHeight,
                    LeftF = 0,
                    WidthF = width,
                    WordWrap = true,
                    CanGrow = true,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // Gathers the loan-agreement text (salaTexte) of every asset in the transaction.
                // The GROUP BY passed to the helper makes an agreement shared by several assets
                // appear once.
                List<object> listComments = ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumn("salaTexte", "TAM_Assets LEFT JOIN TAM_SF_AssetLoanAgr ON salaNoSeq = assNoSF_AssetLoanAgr", filterAssets, "GROUP BY salaTexte");
                // Starts empty, so a transaction with no agreement texts leaves lblComments blank.
                string strComments = "";
                // Each text is trimmed and followed by two line breaks. Two texts "A" and "B" give
                // "A", a blank line, "B", then a trailing blank line. The label has CanGrow set,
                // so it grows to fit.
                foreach (object s in listComments)
                    strComments += s.ToString().Trim() + Environment.NewLine + Environment.NewLine;
                ((XRLabel)((Band)Xr.Bands["ReportFooter"]).Controls["lblComments"]).Text = strComments;


                // ############################### DATA (HEADER FIELDS)

                labelTop = picHeaderHeight + 7;

                //===  TO ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = "To:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top,
                    TopF = labelTop,
                    LeftF = 0,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });

                //===  Date ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = " Date:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top,
                    TopF = labelTop,
                    LeftF = width / 2,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth2,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });

                //===  Delivery Note No: ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = " Delivery Note No:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom,
                    TopF = labelTop + lineLbLHeight,
                    LeftF = width / 2,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth2,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });


            }
            else if (modeIn_Out == "IN")
            {
                // Name under which this report is shown for the IN mode.
                Xr.DisplayName = "Material Return Note";
                // ############################### HEADER
                System.Drawing.Image imgHeader = System.Drawing.Image.FromFile(ZalteLinCommon.Utility.appPath + "\\header_check_in.jpg");
                // Scaled with 272/1926. With a width of 650: 176800 / 1926 = 91 after truncation.
                picHeaderHeight = width * 272 / 1926;
                XRPictureBox picHeaderCheckIn = new XRPictureBox
                {
                    Name = "picHeaderCheckIn",
                    Image = imgHeader,
                    WidthF = width,
                    HeightF = picHeaderHeight,
                    Sizing = ImageSizeMode.ZoomImage,
                    TopF = 0,
                    LeftF = 0,
                };
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(picHeaderCheckIn);


                // ############################### FOOTER
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel() { Name = "lblSignatures", Text = "Signatures", TopF = footerTopMargin, LeftF = footerLeftMargin, HeightF = lineLbLHeight + 7, WidthF = width - footerLeftMargin * 2, Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold) });


                // === Ligne du signatures ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line1",
                    TopF = footerTopMargin + lineLbLHeight + 7,     // position Y sur la page
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === lblDispatcherName ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblDispatcherName",
                    Text = "Receiver Name:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line1"].TopF + 7,
                    LeftF = footerLeftMargin,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === lblDispatcherSignature ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
                {
                    Name = "lblDispatcherSignature",
                    Text = "Receiver Signature:",
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line1"].TopF + 7,
                    LeftF = footerLeftMargin + width / 2,
                    HeightF = lineLbLHeight + 7,
                    WidthF = width / 2 - footerLeftMargin,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular)
                });

                // === Ligne entre le receiver ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "line2",
                    TopF = footerTopMargin + (lineLbLHeight + 7) * 2,     // position Y sur la page
                    LeftF = footerLeftMargin,    // position X sur la page
                    HeightF = 1,
                    WidthF = width - footerLeftMargin * 2,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // === Ligne vertical du footer des signatures ===
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLine()
                {
                    Name = "lineVertical",
                    LineDirection = LineDirection.Vertical,
                    TopF = footerTopMargin + lineLbLHeight + 8,     // position Y sur la page
                    LeftF = width / 2,    // position X sur la page
                    HeightF = (lineLbLHeight + 7),
                    WidthF = 1,
                    BorderColor = System.Drawing.Color.Black,
                    BorderWidth = 1
                });

                // The IN footer has only one signature row. line1 is at 35, the receiver labels
                // are at 42, and line2 is at 65. The labels keep the lblDispatcher* names but show
                // receiver text. The vertical divider covers just that one 30-unit row.
                System.Drawing.Image imgFooter = System.Drawing.Image.FromFile(ZalteLinCommon.Utility.appPath + "\\page_footer_check_in.jpg");
                // Scaled with 117/1946. With a width of 650: 76050 / 1946 = 39 after truncation.
                picFooterHeight = width * 117 / 1946;
                // Placed 7 below line2, so at 72. The Name picPageFooterCheckIn, not the variable
                // name, is what the page-number placement looks up.
                XRPictureBox picPageFooterCheckIO = new XRPictureBox
                {
                    Name = "picPageFooterCheckIn",
                    Image = imgFooter,
                    WidthF = width,
                    HeightF = picFooterHeight,
                    Sizing = ImageSizeMode.ZoomImage,
                    TopF = ((Band)Xr.Bands["PageFooter"]).Controls["line2"].TopF + 7,
                    LeftF = 0,
                };
                ((Band)Xr.Bands["PageFooter"]).Controls.Add(picPageFooterCheckIO);

                // ############################### DATA (HEADER FIELDS)

                labelTop = picHeaderHeight + 10;


                //===  From ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = "From:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top,
                    TopF = labelTop,
                    LeftF = 0,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });

                //===  Date ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = " Date:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top,
                    TopF = labelTop,
                    LeftF = width / 2,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth2,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });

                //===  Return Note No: ===
                ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
                {
                    Text = " Return Note No:",
                    TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom,
                    TopF = labelTop + lineLbLHeight,
                    LeftF = width / 2,
                    HeightF = lineLbLHeight,
                    WidthF = textLblLabelWidth2,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

                });
            }



            //===  Job Site ===
            ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
            {
                Text = "Job Site:",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom,
                TopF = labelTop + lineLbLHeight,
                LeftF = 0,
                HeightF = lineLbLHeight,
                WidthF = textLblLabelWidth,
                Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),

            });

            //===  lblTo ===
            ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
            {
                Name = "lblToFrom",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right,
                TopF = labelTop,
                LeftF = textLblLabelWidth,
                HeightF = lineLbLHeight,
                WidthF = width / 2 - textLblLabelWidth,
                Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular),

            });

            //===  lblJobSite ===
            ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
            {
                Name = "lblJobSite",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom,
                TopF = labelTop + lineLbLHeight,
                LeftF = textLblLabelWidth,
                HeightF = lineLbLHeight,
                WidthF = width / 2 - textLblLabelWidth,
                Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular),

            });


            //===  lblDate ===
            ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
            {
                Name = "lblDate",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                Borders = DevExpress.XtraPrinting.BorderSide.Top,
                TopF = labelTop,
                LeftF = width / 2 + textLblLabelWidth2,
                HeightF = lineLbLHeight,
                WidthF = width / 2 - textLblLabelWidth2,
                Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular),

            });

            //===  lblDelivery/ReturnNo ===


            ((Band)Xr.Bands["PageHeader"]).Controls.Add(new XRLabel()
            {
                Name = "lblReturnDeliveryNote",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft,
                Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom,
                TopF = labelTop + lineLbLHeight,
                LeftF = width / 2 + textLblLabelWidth2,
                HeightF = lineLbLHeight,
                WidthF = width / 2 - textLblLabelWidth2,
                Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular),

            });



            // The header fields added above form a two-row grid starting at labelTop. lblToFrom
            // and lblJobSite are on the left, lblDate and lblReturnDeliveryNote on the right. The
            // lookups below fill them by Name.
            string conducteur = "";
            object oConducteur = null;
            // The selected column expression comes from
            // App.cdsConducteurNumeroEtNomConducteur.NomChamps, so its format is set there. The id
            // is the MAX value found earlier.
            oConducteur = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT " + App.cdsConducteurNumeroEtNomConducteur.NomChamps + " FROM Conducteurs WHERE coNoSeq = " + intNoConducteur);
            // When no driver value comes back, the To/From box stays empty rather than showing a
            // placeholder.
            if (oConducteur != null)
            {
                conducteur = oConducteur.ToString();
            }

            string chantier = "";
            object oChantier = null;
            // The column expression comes from App.cdsBarcodeEtChantier.NomChamps; the id is the
            // MAX job site found earlier.
            oChantier = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT " + App.cdsBarcodeEtChantier.NomChamps + " FROM SF_CHANTIERS WHERE schNoSeq = " + intNoSFChantier);

            // Unlike the driver box, a missing job site is shown with the translated sND text
            // instead of being left blank.
            if (oChantier != null)
            {
                chantier = oChantier.ToString();
            }
            else
            {
                chantier = ZalteLinCommon.Traduction.sND;
            }

            // A direct cast: a missing row or a NULL ltaDateTime throws here. The value is shown
            // in the Date box further down.
            DateTime dateTime = (DateTime)ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ltaDateTime FROM TAM_LogTransAssets WHERE ltaNoSeq = " + noSeqLogTransAssets);

            ((XRLabel)((Band)Xr.Bands["PageHeader"]).Controls["lblToFrom"]).Text = conducteur;
            ((XRLabel)((Band)Xr.Bands["PageHeader"]).Controls["lblJobSite"]).Text = chantier;


            // Bottom edge of the footer image, where the "Page" caption and the page counter are
            // placed. With a width of 650 this is 135 + 35 = 170 for OUT and 72 + 39 = 111 for IN.
            float labelBottom = 0;
            // Picks the footer picture by the Name given in the matching branch above; each mode
            // adds only its own picture.
            if (modeIn_Out == "OUT")
            {
                // OUT uses picPageFooterCheckOut. The "Page" text is right-aligned from width −
                // 150 to width − 50, and the NumberOfTotal counter fills width − 50 to width − 5.
                labelBottom = ((Band)Xr.Bands["PageFooter"]).Controls["picPageFooterCheckOut"].TopF + ((Band)Xr.Bands["PageFooter"]).Controls["picPageFooterCheckOut"].HeightF;
            }
            else
            {
                // IN uses picPageFooterCheckIn, with the same page-number layout as the OUT
                // branch.
                labelBottom = ((Band)Xr.Bands["PageFooter"]).Controls["picPageFooterCheckIn"].TopF + ((Band)Xr.Bands["PageFooter"]).Controls["picPageFooterCheckIn"].HeightF;
            }

            // === numero de pages ===
            ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRLabel()
            {
                Text = "Page",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight,
                HeightF = 20,
                TopF = labelBottom,
                LeftF = width - 150,
                WidthF = 100,
                Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold),
            });

            ((Band)Xr.Bands["PageFooter"]).Controls.Add(new XRPageInfo()
            {
                PageInfo = PageInfo.NumberOfTotal,
                HeightF = 20,
                TopF = labelBottom,
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight,
                LeftF = width - 50,
                WidthF = 45,
                Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold),
            });




            // ltaNote is read again with the same query as the existence check; the Date box
            // shows ltaDateTime. ToString() on a NULL result throws; this cannot happen
            // here because that check already passed.
            string date = "";

            // OUT reads ltaNote with action type 2.
            if (modeIn_Out == "OUT")
            {
                date = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 2 AND ltaNoSeq = " + noSeqLogTransAssets).ToString();

            }
            else if (modeIn_Out == "IN")
            {
                // IN reads ltaNote with action type 1.
                date = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 1 AND ltaNoSeq = " + noSeqLogTransAssets).ToString();
            }
            ((XRLabel)((Band)Xr.Bands["PageHeader"]).Controls["lblDate"]).Text = dateTime.ToShortDateString();
            ((XRLabel)((Band)Xr.Bands["PageHeader"]).Controls["lblReturnDeliveryNote"]).Text = noSeqLogTransAssets.ToString();


            ((Band)(Xr.Bands["PageHeader"])).HeightF = ((Band)(Xr.Bands["PageHeader"])).HeightF + 10;


            // Loads one row per asset in filterAssets. The LEFT JOINs keep assets that lack a
            // manufacturer, condition or location. Only barcode, description, model and serial
            // number are bound to labels below.
            DataTable dtAssets = ZalteLinCommon.ManipulationsDBase.GetDataTable("SELECT  assBarcode, assDescription, assModele, smaDescription, assNoSerie, sacDescription, assDueReturnDate, sliDescription FROM TAM_Assets LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv WHERE " + filterAssets);
            // Unlike drCONS, this band is never hidden, so the asset section prints even if the
            // table is empty.
            DetailReportBand aDetailReportBandAss = (DetailReportBand)Xr.Bands["drASS"];
            // The band iterates over dtAssets, and each label is bound to the same table so the
            // values follow the current row.
            aDetailReportBandAss.DataSource = dtAssets;
            ((XRLabel)((Band)aDetailReportBandAss.Bands["DetailASS"]).Controls["lblASSBarcode"]).DataBindings.Add("Text", dtAssets, "assBarcode");
            ((XRLabel)((Band)aDetailReportBandAss.Bands["DetailASS"]).Controls["lblASSDescription"]).DataBindings.Add("Text", dtAssets, "assDescription");
            ((XRLabel)((Band)aDetailReportBandAss.Bands["DetailASS"]).Controls["lblASSModele"]).DataBindings.Add("Text", dtAssets, "assModele");
            ((XRLabel)((Band)aDetailReportBandAss.Bands["DetailASS"]).Controls["lblASSNoSerie"]).DataBindings.Add("Text", dtAssets, "assNoSerie");

            // Builds the pages now, with all layout and data already in place. ShowReport and
            // PrintReport then work on this built report.
            Xr.CreateDocument();
            // Asks the document to scale its content so it fits the width of one page.
            Xr.PrintingSystem.Document.AutoFitToPagesWidth = 1;

            // Reached only after the document is built; the early validation returns never set the
            // wait cursor.
            Mouse.OverrideCursor = null;
        }
        /// <summary>
        /// Opens the DevExpress end-user designer on Xr. The using block disposes the tool once the
        /// dialog closes.
        /// </summary>
        public void ShowDesigner()
        {
            // The tool wraps the same Xr instance that the constructor filled.
            using (DevExpress.XtraReports.UI.ReportDesignTool tool = new DevExpress.XtraReports.UI.ReportDesignTool(Xr))
            {
                // Blocks until the designer dialog is closed.
                tool.ShowDesignerDialog();

            }
        }

        /// <summary>
        /// Shows a preview using page settings stored in config_general.xml. Any setting the user
        /// changes in the preview is saved back, so the next preview or print starts from it.
        /// </summary>
        public void ShowReport()
        {
            // The using block disposes the tool only after the settings have been compared and
            // saved below.
            using (DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(Xr))
            {
                // Orientation is stored as text and defaults to "True" when the attribute is
                // absent.
                string landScapeConfig = ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLandscape", "True");
                // Paper is stored as the integer value of PaperKind and defaults to Letter. A
                // value that is not a number makes Convert.ToInt32 throw a FormatException.
                int paperConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportPaper", ((int)System.Drawing.Printing.PaperKind.Letter).ToString()));
                // Each margin's default is the tool's current value, so a missing attribute leaves
                // that margin unchanged.
                int leftMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLeftMargin", tool.PrintingSystem.PageSettings.LeftMargin.ToString()));
                int topMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportTopMargin", tool.PrintingSystem.PageSettings.TopMargin.ToString()));
                int rightMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportRightMargin", tool.PrintingSystem.PageSettings.RightMargin.ToString()));
                int bottomMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportBottomMargin", tool.PrintingSystem.PageSettings.BottomMargin.ToString()));

                // Casts the stored integer back to PaperKind, replacing the paper kind that came
                // from the default printer settings.
                tool.PrintingSystem.PageSettings.PaperKind = (System.Drawing.Printing.PaperKind)paperConfig;
                // Only the exact text "True" selects landscape. bool.ToString writes "True" and
                // "False", so values saved by this class read back correctly.
                tool.PrintingSystem.PageSettings.Landscape = landScapeConfig == "True" ? true : false;
                tool.PrintingSystem.PageSettings.LeftMargin = leftMarginConfig;
                tool.PrintingSystem.PageSettings.TopMargin = topMarginConfig;
                tool.PrintingSystem.PageSettings.RightMargin = rightMarginConfig;
                tool.PrintingSystem.PageSettings.BottomMargin = bottomMarginConfig;

                // The snapshot is taken after the configuration is applied, so the comparisons
                // below react only to changes made by the user in the preview.
                bool land = tool.PrintingSystem.PageSettings.Landscape;
                System.Drawing.Printing.PaperKind paper = tool.PrintingSystem.PageSettings.PaperKind;
                int lef = tool.PrintingSystem.PageSettings.LeftMargin;
                int top = tool.PrintingSystem.PageSettings.TopMargin;
                int right = tool.PrintingSystem.PageSettings.RightMargin;
                int bot = tool.PrintingSystem.PageSettings.BottomMargin;

                // report 
                tool.ShowPreviewDialog();
                // Each setting is written only if it changed. For example, switching from portrait
                // to landscape in the preview writes "True" and leaves the other attributes alone.
                if (land != tool.PrintingSystem.PageSettings.Landscape) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportLandscape", tool.PrintingSystem.PageSettings.Landscape.ToString());
                // The paper is saved as its integer value, matching how the value is read back.
                if (paper != tool.PrintingSystem.PageSettings.PaperKind) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportPaper", ((int)tool.PrintingSystem.PageSettings.PaperKind).ToString());
                // Margins are saved as integers, in the same form the reading code converts back.
                if (lef != tool.PrintingSystem.PageSettings.LeftMargin) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportLeftMargin", tool.PrintingSystem.PageSettings.LeftMargin.ToString());
                if (top != tool.PrintingSystem.PageSettings.TopMargin) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportTopMargin", tool.PrintingSystem.PageSettings.TopMargin.ToString());
                if (right != tool.PrintingSystem.PageSettings.RightMargin) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportRightMargin", tool.PrintingSystem.PageSettings.RightMargin.ToString());
                if (bot != tool.PrintingSystem.PageSettings.BottomMargin) ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportBottomMargin", tool.PrintingSystem.PageSettings.BottomMargin.ToString());

            }

        }
        /// <summary>
        /// Prints directly, without a preview, using the same configuration keys and defaults as
        /// ShowReport. Nothing is written back here, so keys changed in one method should be
        /// changed in the other too.
        /// </summary>
        public void PrintReport()
        {
            // The tool wraps Xr and is disposed after printing.
            using (DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(Xr))
            {
                // Same orientation key and "True" default as ShowReport.
                string landScapeConfig = ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLandscape", "True");
                // Same paper key and Letter default as ShowReport.
                int paperConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportPaper", ((int)System.Drawing.Printing.PaperKind.Letter).ToString()));
                int leftMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLeftMargin", tool.PrintingSystem.PageSettings.LeftMargin.ToString()));
                int topMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportTopMargin", tool.PrintingSystem.PageSettings.TopMargin.ToString()));
                int rightMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportRightMargin", tool.PrintingSystem.PageSettings.RightMargin.ToString()));
                int bottomMarginConfig = Convert.ToInt32(ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportBottomMargin", tool.PrintingSystem.PageSettings.BottomMargin.ToString()));

                // The configured paper and orientation replace the printer default before
                // printing.
                tool.PrintingSystem.PageSettings.PaperKind = (System.Drawing.Printing.PaperKind)paperConfig;
                // As in ShowReport, only the exact text "True" selects landscape.
                tool.PrintingSystem.PageSettings.Landscape = landScapeConfig == "True" ? true : false;
                tool.PrintingSystem.PageSettings.LeftMargin = leftMarginConfig;
                tool.PrintingSystem.PageSettings.TopMargin = topMarginConfig;
                tool.PrintingSystem.PageSettings.RightMargin = rightMarginConfig;
                tool.PrintingSystem.PageSettings.BottomMargin = bottomMarginConfig;

                // Hands the configured printing system to the shared print helper with true as its
                // second argument.
                ZalteLinCommon.ReportsMethods.PrintFromPrintSystem(tool.PrintingSystem, true);
            }

        }
    }
}
