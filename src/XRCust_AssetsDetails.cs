/*
 * Builds a one-page detail report for a single asset, chosen by its sequence number, and offers it
 * for design, preview or printing. The constructor loads the asset, resolves its type, maker,
 * condition, status, location and site descriptions, and writes them with the user-defined field
 * captions and values into named controls of the report header band. When the asset is checked
 * out, it fills the holder's name, phone, barcode and photo. Otherwise it hides those controls. It
 * then adds the asset photo and barcode and generates the document. That generated document is
 * what PrintReport prints.
 */
using DevExpress.Xpf.Docking;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using System.Windows.Input;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Wraps one report instance and fills it entirely in the constructor. Every named control the
    /// constructor reads must exist in the header band of the layout, or the cast and .Text access
    /// fail.
    /// </summary>
    public class XRCust_AssetsDetails
    {
        /// <summary>
        /// The report that ShowDesigner, ShowReport and PrintReport all act on. If it is replaced
        /// after construction, those methods act on the new instance, whose document the
        /// constructor never generated.
        /// </summary>
        public xrAssetsDetails Xr { get; set; }

        /// <summary>
        /// Each step writes into the report's header band, in order. CreateDocument runs only after
        /// every label and added control is in place, so the generated pages include them all. An
        /// exception in any earlier step leaves the report ungenerated and the cursor override
        /// untouched.
        /// </summary>
        public XRCust_AssetsDetails(int noSeqASS)
        {
            Xr = new xrAssetsDetails();
            // Makes the report take its paper kind from the default printer's settings rather than
            // only from its own page setup.
            Xr.DefaultPrinterSettingsUsing.UsePaperKind = true;

            // Loads the asset row for noSeqASS. All later labels, photos and barcodes come from
            // this one object.
            TAM_Assets cAssets = new TAM_Assets(noSeqASS);

            // The report's display name comes from the translated resource string, not from the
            // asset.
            Xr.DisplayName = Traduction.sArticle;

            // The holder stays null when ASSCheckedOutTo is 0. That null later selects the branch
            // that hides every holder control instead of filling them.
            Conducteur conducteur = null;
            // Zero is treated as not checked out, so no holder lookup is made.
            if (cAssets.ASSCheckedOutTo != 0)
            {
                // Loads the holder record whose id is ASSCheckedOutTo.
                conducteur = new Conducteur(cAssets.ASSCheckedOutTo);
            }

            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblsatdescription"]).Text = new TAM_SF_AssetType(cAssets.ASSNoSF_AssetType).SATDescription;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblsmadescription"]).Text = new SF_Manufacturier(cAssets.ASSNoSF_Manufacturier).SMADescription;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblassmodele"]).Text = cAssets.ASSModele;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblassnoserie"]).Text = cAssets.ASSNoSerie;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblsacdescription"]).Text = new TAM_SF_AssetCondition(cAssets.ASSNoSF_AssetCondition).SACDescription;
            // One location lookup supplies both the location barcode and the location description
            // labels.
            SF_LocalisationsInv cLocalisation = new SF_LocalisationsInv(cAssets.ASSNoSF_LocalisationsInv);
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblslibarcode"]).Text = cLocalisation.SLIBarcode;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblslidescription"]).Text = cLocalisation.SLIDescription;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblassnote"]).Text = cAssets.ASSNote;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblsasdescription"]).Text = new TAM_SF_AssetStatus(cAssets.ASSNoSF_AssetStatus).SASDescription;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple1"]).Text = DBaseRENTAREL.rcLabelUDFSimple1_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple2"]).Text = DBaseRENTAREL.rcLabelUDFSimple2_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple3"]).Text = DBaseRENTAREL.rcLabelUDFSimple3_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple4"]).Text = DBaseRENTAREL.rcLabelUDFSimple4_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple5"]).Text = DBaseRENTAREL.rcLabelUDFSimple5_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple6"]).Text = DBaseRENTAREL.rcLabelUDFSimple6_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple7"]).Text = DBaseRENTAREL.rcLabelUDFSimple7_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDFSimple8"]).Text = DBaseRENTAREL.rcLabelUDFSimple8_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple1"]).Text = cAssets.ASSUDFSimple1;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple2"]).Text = cAssets.ASSUDFSimple2;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple3"]).Text = cAssets.ASSUDFSimple3;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple4"]).Text = cAssets.ASSUDFSimple4;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple5"]).Text = cAssets.ASSUDFSimple5;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple6"]).Text = cAssets.ASSUDFSimple6;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple7"]).Text = cAssets.ASSUDFSimple7;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDFSimple8"]).Text = cAssets.ASSUDFSimple8;

            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF1"]).Text = DBaseRENTAREL.rcLabelUDF1_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF1_Ref"]).Text = cAssets.ASSUDF1_Ref;
            // The expiry dates are nullable. When one is null, its label is not touched and keeps
            // whatever text the layout gave it. A set date is printed with the "d" short-date
            // pattern of the current culture. The seven blocks below repeat this rule for fields 2
            // to 8.
            if (cAssets.ASSUDF1_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF1_DateExpire"]).Text = cAssets.ASSUDF1_DateExpire.Value.ToString("d");
            } 
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF1_Note"]).Text = cAssets.ASSUDF1_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF2"]).Text = DBaseRENTAREL.rcLabelUDF2_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF2_Ref"]).Text = cAssets.ASSUDF2_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF2_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF2_DateExpire"]).Text = cAssets.ASSUDF2_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF2_Note"]).Text = cAssets.ASSUDF2_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF3"]).Text = DBaseRENTAREL.rcLabelUDF3_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF3_Ref"]).Text = cAssets.ASSUDF3_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF3_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF3_DateExpire"]).Text = cAssets.ASSUDF3_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF3_Note"]).Text = cAssets.ASSUDF3_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF4"]).Text = DBaseRENTAREL.rcLabelUDF4_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF4_Ref"]).Text = cAssets.ASSUDF4_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF4_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF4_DateExpire"]).Text = cAssets.ASSUDF4_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF4_Note"]).Text = cAssets.ASSUDF4_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF5"]).Text = DBaseRENTAREL.rcLabelUDF5_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF5_Ref"]).Text = cAssets.ASSUDF5_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF5_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF5_DateExpire"]).Text = cAssets.ASSUDF5_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF5_Note"]).Text = cAssets.ASSUDF5_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF6"]).Text = DBaseRENTAREL.rcLabelUDF6_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF6_Ref"]).Text = cAssets.ASSUDF6_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF6_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF6_DateExpire"]).Text = cAssets.ASSUDF6_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF6_Note"]).Text = cAssets.ASSUDF6_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF7"]).Text = DBaseRENTAREL.rcLabelUDF7_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF7_Ref"]).Text = cAssets.ASSUDF7_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF7_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF7_DateExpire"]).Text = cAssets.ASSUDF7_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF7_Note"]).Text = cAssets.ASSUDF7_Note;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblAffUDF8"]).Text = DBaseRENTAREL.rcLabelUDF8_TAM_ASS;
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF8_Ref"]).Text = cAssets.ASSUDF8_Ref;
            // Same null handling as field 1: no date leaves the layout's text in place.
            if (cAssets.ASSUDF8_DateExpire != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF8_DateExpire"]).Text = cAssets.ASSUDF8_DateExpire.Value.ToString("d");
            }
            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblUDF8_Note"]).Text = cAssets.ASSUDF8_Note;

            // Unlike the field expiry dates, a missing due-return date clears the label to an
            // empty string. A set date uses the "g" pattern, which is short date plus short time.
            if (cAssets.ASSDueReturnDate != null)
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblassduereturndate"]).Text = cAssets.ASSDueReturnDate.Value.ToString("g");
            }
            else
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblassduereturndate"]).Text = "";
            }
            

            // Only a checked-out asset shows holder details. Otherwise the name and phone labels,
            // three caption labels and one shape are hidden.
            if (conducteur != null)
            {
                // The global flag picks the name order. For first name F and last name L, the
                // result is "F L" when true, or "L, F" with L upper-cased when false.
                if (DBaseRENTAREL.bFirstNameBeforeLast)
                {
                    ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblnom"]).Text = conducteur.COPrenom + " " + conducteur.CONom;
                }
                else
                {
                    ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblnom"]).Text = conducteur.CONom.ToUpper() + ", " + conducteur.COPrenom;
                }

                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblcotel1"]).Text = conducteur.COTel1;
                // The holder barcode is added only when COBarcode differs from the empty string. A
                // null value also differs from "" and enters this branch.
                if (conducteur.COBarcode != "")
                {
                    // The barcode is created here and added to the band before its properties are
                    // set.
                    XRBarCode barcode = new XRBarCode();
                    Xr.Bands[BandKind.ReportHeader].Controls.Add(barcode);
                    // Encodes the text as Code 128 and prints the text under the bars, centered.
                    barcode.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                    barcode.ShowText = true;
                    barcode.TextAlignment = TextAlignment.MiddleCenter;
                    int iWidthBC = 150;
                    int iHeightBC = 75;
                    barcode.Width = iWidthBC;
                    barcode.Height = iHeightBC;
                    // Fixed position at top 306, the same top as the holder photo placed at left
                    // 381. The barcode therefore sits to the right of the photo on the same row.
                    barcode.LeftF = 568f;
                    barcode.TopF = 306f;
                    barcode.Text = conducteur.COBarcode;
                    // AutoModule lets the bar module width be computed so the bars fit the
                    // 150-wide control.
                    barcode.AutoModule = true;
                }
                
                // Photo bytes are optional. With no bytes, no picture control is added.
                if (conducteur.COFichierPhoto != null)
                {
                    // If you know that the contents of the read stream contains an image
                    System.IO.Stream stream2 = new System.IO.MemoryStream(conducteur.COFichierPhoto);
                    try
                    {
                        // Image.FromStream throws on bytes that are not a readable image. The
                        // catch below then swallows it, and no holder picture is added.
                        System.Drawing.Image theImage = System.Drawing.Image.FromStream(stream2);
                        decimal iWidth = theImage.Width;
                        decimal iHeight = theImage.Height;
                        // The width-to-height ratio is kept so the fixed-height picture is not
                        // distorted. For example, a 400x300 photo gives a ratio of about 1.333.
                        decimal ratio = iWidth / iHeight;
                        // All holder photos are drawn 75 units high, whatever their source size.
                        int picHeight = 75;

                        // Scales the width to the fixed height. With a ratio of 1.333 this gives
                        // 100 for a 400x300 photo.
                        decimal iWidthNew = picHeight * ratio;
                        // Math.Round on a decimal rounds halves to even by default. A computed
                        // width of 62.5 becomes 62, and 63.5 becomes 64.
                        int picNewWidth = System.Convert.ToInt32(Math.Round(iWidthNew));
                        XRPictureBox picCO = new XRPictureBox();

                        // The picture is added to the band before it is sized and placed.
                        Xr.Bands[BandKind.ReportHeader].Controls.Add(picCO);
                        // The name lets the control be found in the band's Controls by name later.
                        picCO.Name = "picCO";

                        picCO.Image = theImage;
                        picCO.HeightF = picHeight;
                        picCO.Width = picNewWidth;
                        // StretchImage fills the box exactly. Because the box already has the
                        // image's proportions, only the width rounding can distort it slightly.
                        picCO.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                        picCO.TopF = 306f;
                        picCO.LeftF = 381f;
                    }
                    catch (Exception)
                    {
                       // Not a valid image.
                    }
                }
            }
            else
            {
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblnom"]).Visible = false;
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblcotel1"]).Visible = false;
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblaffper1"]).Visible = false;
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblaffper2"]).Visible = false;
                ((XRShape)Xr.Bands[BandKind.ReportHeader].Controls[@"lblaffper3"]).Visible = false;
                ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblaffper4"]).Visible = false;
            }

            ((XRLabel)Xr.Bands[BandKind.ReportHeader].Controls[@"lblschdescription"]).Text = new SF_Chantiers(cAssets.ASSNoSF_Chantiers).SCHDescription;
            // The asset photo follows the same decode, scale and catch pattern as the holder
            // photo. It is drawn 150 high at the band's top-left corner. A 300x200 image gives a
            // ratio of 1.5 and a width of 225.
            if (cAssets.ASSFichierPhoto != null)
            {
                // If you know that the contents of the read stream contains an image
                System.IO.Stream stream2 = new System.IO.MemoryStream(cAssets.ASSFichierPhoto);
                try
                {
                    // An unreadable image is caught below, and no asset picture is added.
                    System.Drawing.Image theImage = System.Drawing.Image.FromStream(stream2);
                    decimal iWidth = theImage.Width;
                    decimal iHeight = theImage.Height;
                    decimal ratio = iWidth / iHeight;
                    int picHeight = 150;

                    decimal iWidthNew = picHeight * ratio;
                    // Same half-to-even rounding as for the holder photo.
                    int picNewWidth = System.Convert.ToInt32(Math.Round(iWidthNew));
                    XRPictureBox picLogo = new XRPictureBox();

                    Xr.Bands[BandKind.ReportHeader].Controls.Add(picLogo);
                    picLogo.Name = "picLogo";

                    picLogo.Image = theImage;
                    picLogo.HeightF = picHeight;
                    picLogo.Width = picNewWidth;
                    picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                    picLogo.TopF = 0f;
                    picLogo.LeftF = 0f;
                }
                catch (Exception)
                {
                    // Not a valid image.
                }
            }

            // The asset barcode is added only when ASSBarcode differs from the empty string. It is
            // 200 by 100, at the top of the band.
            if (cAssets.ASSBarcode != "")
            {
                // Unlike the holder barcode, this one is fully configured before it is added to
                // the band.
                XRBarCode barcode = new XRBarCode();              
                barcode.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                barcode.ShowText = true;
                barcode.TextAlignment = TextAlignment.MiddleCenter;
                int iWidthBC = 200;
                int iHeightBC = 100;
                barcode.Width = iWidthBC;
                barcode.Height = iHeightBC;
                barcode.TopF = 0f;
                // Right-aligns the asset barcode to the right margin. For example, a page width of
                // 850 with margins of 100 each gives a left position of 850 - 200 - 200 = 450. The
                // int cast drops any fraction of the width.
                barcode.LeftF = ((int)(Xr.PageSize.Width - Xr.Margins.Left - Xr.Margins.Right)) - iWidthBC;
                // The text is upper-cased before encoding, so upper and lower case values print
                // the same bars.
                barcode.Text = cAssets.ASSBarcode.ToUpper();
                // AutoModule fits the bars into the 200-wide control.
                barcode.AutoModule = true;

                Xr.Bands[BandKind.ReportHeader].Controls.Add(barcode);
            }
            
            // Generates the pages from the band as built above. Controls added or labels changed
            // after this line are not in the generated document.
            Xr.CreateDocument();
            // Scales the generated document so its content fits one page wide. It acts on the
            // document, so it must follow CreateDocument.
            Xr.PrintingSystem.Document.AutoFitToPagesWidth = 1;
            // Clears any application-wide cursor override and restores the normal cursor once the
            // report is built.
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Opens the report designer as a modal dialog on Xr. The using block disposes the tool
        /// after the dialog closes.
        /// </summary>
        public void ShowDesigner()
        {
            using (ReportDesignTool tool = new ReportDesignTool(Xr))
            {
                // Invoke the Report Designer.
                tool.ShowDesignerDialog();
            }
        }

        /// <summary>
        /// Opens a modal print preview of Xr. The tool is disposed when the preview window closes.
        /// </summary>
        public void ShowReport()
        {
            using (ReportPrintTool tool = new ReportPrintTool(Xr))
            {
                // Invoke the Print Preview window.
                tool.ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Sends the document generated in the constructor to the shared print helper, with its
        /// flag argument set to true.
        /// </summary>
        public void PrintReport()
        {
            // Passes Xr.PrintingSystem, which holds the pages created by CreateDocument in the
            // constructor.
            ReportsMethods.PrintFromPrintSystem(Xr.PrintingSystem, true);
        }
    }
}
