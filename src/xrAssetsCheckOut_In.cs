/*
 * Lays out a printable DevExpress report whose bands and controls are all built in
 * InitializeComponent, which the constructor calls once. Each control's position, size, text and
 * font are read from the class's resource file under that control's name. A report header prints
 * once at the top. Two detail report sections follow in Level order: drASS (Level 0) with its
 * header and DetailASS rows, then drCONS (Level 1) with its own header and rows. GroupFooter1
 * carries the note labels, and ReportFooter, set to print at the page bottom, carries the
 * signature block and page info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
    public  class xrAssetsCheckOut_In : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// The main detail band gets no controls; per-row output comes from DetailASS and
        /// DetailCONS inside the two detail report bands.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Set to PrintAtBottom, so its signature block is pushed to the bottom of the last page
        /// instead of following straight after the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// ReportHeader labels; StylePriority.UseFont is cleared on them, so each label keeps its
        /// own resource font instead of a style's font.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblCIEName;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel lblHeure;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel lblPersonne;
        private DevExpress.XtraReports.UI.XRLabel lblPreteA;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        /// <summary>
        /// Caption labels placed, with xrLine2, in ReportHeaderASS above the DetailASS rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblManufacturier;
        private DevExpress.XtraReports.UI.XRLabel lblDescription;
        private DevExpress.XtraReports.UI.XRLabel lblCodeABarre;
        private DevExpress.XtraReports.UI.XRLabel lblArticlesPretes;
        private DevExpress.XtraReports.UI.XRLabel lblModele;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel lblDateDeRetour;
        private DevExpress.XtraReports.UI.XRLabel lblCondition;
        private DevExpress.XtraReports.UI.XRLabel lblNumeroDeSerie;
        /// <summary>
        /// Row labels of DetailASS, repeated for each row that drASS prints.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblASSBarcode;
        private DevExpress.XtraReports.UI.XRLabel lblASSDescription;
        private DevExpress.XtraReports.UI.XRLabel lblSMADescription;
        private DevExpress.XtraReports.UI.XRLabel lblASSModele;
        private DevExpress.XtraReports.UI.XRLabel lblASSNoSerie;
        private DevExpress.XtraReports.UI.XRLabel lblSACDescription;
        private DevExpress.XtraReports.UI.XRLabel lblASSDueReturnDate;
        /// <summary>
        /// ReportFooter controls; lblSALADescription is Multiline, so its text can wrap over
        /// several lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        private DevExpress.XtraReports.UI.XRLabel lblAgentResp;
        private DevExpress.XtraReports.UI.XRLabel lblDate2;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLabel lblDate1;
        private DevExpress.XtraReports.UI.XRLabel lblEmprunteur;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel lblSignatures;
        /// <summary>
        /// Holds lblNote, which is Multiline, and lblCommentaires.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel lblAccordsDePret;
        private DevExpress.XtraReports.UI.XRLabel lblSALADescription;
        private DevExpress.XtraReports.UI.XRLabel lblNote;
        private DevExpress.XtraReports.UI.XRLabel lblCommentaires;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Second detail section: Level 1 places it after drASS at Level 0, so swapping the two
        /// levels swaps the printed order.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand drCONS;
        private DevExpress.XtraReports.UI.DetailBand DetailCONS;
        private DevExpress.XtraReports.UI.XRLabel lblCONSUnit;
        private DevExpress.XtraReports.UI.XRLabel lblCONSBarcode;
        private DevExpress.XtraReports.UI.XRLabel lblCONSDescription;
        private DevExpress.XtraReports.UI.XRLabel lblCONSManufacturier;
        private DevExpress.XtraReports.UI.XRLabel lblCONSNumero;
        private DevExpress.XtraReports.UI.XRLabel lblCONSQty;
        /// <summary>
        /// Printed once at the start of drCONS, holding lblHeader_CONSTitle, xrLine8 and the
        /// captions above the DetailCONS labels.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderCONS;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSBarcode;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSDescription;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSManufacturier;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSNumero;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSQte;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSTitle;
        private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSUnit;
        /// <summary>
        /// Placed in ReportHeader alongside the title and header labels.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblChantier;
        private DevExpress.XtraReports.UI.XRLabel lblAffChantier;
        /// <summary>
        /// First detail section (Level 0), holding the DetailASS rows under the ReportHeaderASS
        /// captions.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand drASS;
        private DevExpress.XtraReports.UI.DetailBand DetailASS;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderASS;
        /// <summary>
        /// Disposed in Dispose, but only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every band and control and fills it from resources inside a BeginInit/EndInit
        /// pair, then attaches the bands to the report.
        /// </summary>
        public xrAssetsCheckOut_In()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it exists,
        /// then defers to the base report's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xrAssetsCheckOut_In));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblASSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSMADescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSModele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSNoSerie = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSACDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSDueReturnDate = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.lblAgentResp = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDate2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine6 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.lblDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEmprunteur = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.lblSignatures = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lblAccordsDePret = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSALADescription = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblChantier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffChantier = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.lblDateDeRetour = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCondition = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumeroDeSerie = new DevExpress.XtraReports.UI.XRLabel();
            this.lblModele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblManufacturier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCodeABarre = new DevExpress.XtraReports.UI.XRLabel();
            this.lblArticlesPretes = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblPersonne = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeure = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCIEName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPreteA = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.lblNote = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCommentaires = new DevExpress.XtraReports.UI.XRLabel();
            this.drCONS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailCONS = new DevExpress.XtraReports.UI.DetailBand();
            this.lblCONSUnit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSManufacturier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSNumero = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSQty = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeaderCONS = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblHeader_CONSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSManufacturier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSNumero = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSQte = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            this.lblHeader_CONSTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSUnit = new DevExpress.XtraReports.UI.XRLabel();
            this.drASS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailASS = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportHeaderASS = new DevExpress.XtraReports.UI.ReportHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblASSBarcode
            // 
            resources.ApplyResources(this.lblASSBarcode, "lblASSBarcode");
            this.lblASSBarcode.Name = "lblASSBarcode";
            this.lblASSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSBarcode.StylePriority.UseFont = false;
            // 
            // lblASSDescription
            // 
            resources.ApplyResources(this.lblASSDescription, "lblASSDescription");
            this.lblASSDescription.Name = "lblASSDescription";
            this.lblASSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSDescription.StylePriority.UseFont = false;
            // 
            // lblSMADescription
            // 
            resources.ApplyResources(this.lblSMADescription, "lblSMADescription");
            this.lblSMADescription.Name = "lblSMADescription";
            this.lblSMADescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSMADescription.StylePriority.UseFont = false;
            // 
            // lblASSModele
            // 
            resources.ApplyResources(this.lblASSModele, "lblASSModele");
            this.lblASSModele.Name = "lblASSModele";
            this.lblASSModele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSModele.StylePriority.UseFont = false;
            // 
            // lblASSNoSerie
            // 
            resources.ApplyResources(this.lblASSNoSerie, "lblASSNoSerie");
            this.lblASSNoSerie.Name = "lblASSNoSerie";
            this.lblASSNoSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSNoSerie.StylePriority.UseFont = false;
            // 
            // lblSACDescription
            // 
            resources.ApplyResources(this.lblSACDescription, "lblSACDescription");
            this.lblSACDescription.Name = "lblSACDescription";
            this.lblSACDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSACDescription.StylePriority.UseFont = false;
            // 
            // lblASSDueReturnDate
            // 
            resources.ApplyResources(this.lblASSDueReturnDate, "lblASSDueReturnDate");
            this.lblASSDueReturnDate.Name = "lblASSDueReturnDate";
            this.lblASSDueReturnDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSDueReturnDate.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // BottomMargin
            // 
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrLine5,
            this.lblAgentResp,
            this.lblDate2,
            this.xrLine6,
            this.xrLine4,
            this.lblDate1,
            this.lblEmprunteur,
            this.xrLine3,
            this.lblSignatures,
            this.xrPageInfo1,
            this.lblAccordsDePret,
            this.lblSALADescription});
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.PrintAtBottom = true;
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            // 
            // xrLine5
            // 
            resources.ApplyResources(this.xrLine5, "xrLine5");
            this.xrLine5.Name = "xrLine5";
            // 
            // lblAgentResp
            // 
            resources.ApplyResources(this.lblAgentResp, "lblAgentResp");
            this.lblAgentResp.Name = "lblAgentResp";
            this.lblAgentResp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentResp.StylePriority.UseFont = false;
            // 
            // lblDate2
            // 
            resources.ApplyResources(this.lblDate2, "lblDate2");
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate2.StylePriority.UseFont = false;
            // 
            // xrLine6
            // 
            resources.ApplyResources(this.xrLine6, "xrLine6");
            this.xrLine6.Name = "xrLine6";
            // 
            // xrLine4
            // 
            resources.ApplyResources(this.xrLine4, "xrLine4");
            this.xrLine4.Name = "xrLine4";
            // 
            // lblDate1
            // 
            resources.ApplyResources(this.lblDate1, "lblDate1");
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate1.StylePriority.UseFont = false;
            // 
            // lblEmprunteur
            // 
            resources.ApplyResources(this.lblEmprunteur, "lblEmprunteur");
            this.lblEmprunteur.Name = "lblEmprunteur";
            this.lblEmprunteur.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEmprunteur.StylePriority.UseFont = false;
            // 
            // xrLine3
            // 
            resources.ApplyResources(this.xrLine3, "xrLine3");
            this.xrLine3.Name = "xrLine3";
            // 
            // lblSignatures
            // 
            resources.ApplyResources(this.lblSignatures, "lblSignatures");
            this.lblSignatures.Name = "lblSignatures";
            this.lblSignatures.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSignatures.StylePriority.UseFont = false;
            this.lblSignatures.StylePriority.UseTextAlignment = false;
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // lblAccordsDePret
            // 
            resources.ApplyResources(this.lblAccordsDePret, "lblAccordsDePret");
            this.lblAccordsDePret.Name = "lblAccordsDePret";
            this.lblAccordsDePret.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAccordsDePret.StylePriority.UseFont = false;
            this.lblAccordsDePret.StylePriority.UseTextAlignment = false;
            // 
            // lblSALADescription
            // 
            resources.ApplyResources(this.lblSALADescription, "lblSALADescription");
            this.lblSALADescription.Multiline = true;
            this.lblSALADescription.Name = "lblSALADescription";
            this.lblSALADescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSALADescription.StylePriority.UseFont = false;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblChantier,
            this.lblAffChantier,
            this.lblArticlesPretes,
            this.xrLine1,
            this.lblPersonne,
            this.lblTitle,
            this.lblHeure,
            this.lblCIEName,
            this.lblPreteA});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblChantier
            // 
            resources.ApplyResources(this.lblChantier, "lblChantier");
            this.lblChantier.Name = "lblChantier";
            this.lblChantier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblChantier.StylePriority.UseFont = false;
            this.lblChantier.StylePriority.UseTextAlignment = false;
            // 
            // lblAffChantier
            // 
            resources.ApplyResources(this.lblAffChantier, "lblAffChantier");
            this.lblAffChantier.Name = "lblAffChantier";
            this.lblAffChantier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffChantier.StylePriority.UseFont = false;
            this.lblAffChantier.StylePriority.UseTextAlignment = false;
            // 
            // xrLine2
            // 
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.Name = "xrLine2";
            // 
            // lblDateDeRetour
            // 
            resources.ApplyResources(this.lblDateDeRetour, "lblDateDeRetour");
            this.lblDateDeRetour.Name = "lblDateDeRetour";
            this.lblDateDeRetour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateDeRetour.StylePriority.UseBackColor = false;
            this.lblDateDeRetour.StylePriority.UseFont = false;
            // 
            // lblCondition
            // 
            resources.ApplyResources(this.lblCondition, "lblCondition");
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCondition.StylePriority.UseBackColor = false;
            this.lblCondition.StylePriority.UseFont = false;
            // 
            // lblNumeroDeSerie
            // 
            resources.ApplyResources(this.lblNumeroDeSerie, "lblNumeroDeSerie");
            this.lblNumeroDeSerie.Name = "lblNumeroDeSerie";
            this.lblNumeroDeSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumeroDeSerie.StylePriority.UseBackColor = false;
            this.lblNumeroDeSerie.StylePriority.UseFont = false;
            // 
            // lblModele
            // 
            resources.ApplyResources(this.lblModele, "lblModele");
            this.lblModele.Name = "lblModele";
            this.lblModele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModele.StylePriority.UseBackColor = false;
            this.lblModele.StylePriority.UseFont = false;
            // 
            // lblManufacturier
            // 
            resources.ApplyResources(this.lblManufacturier, "lblManufacturier");
            this.lblManufacturier.Name = "lblManufacturier";
            this.lblManufacturier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblManufacturier.StylePriority.UseBackColor = false;
            this.lblManufacturier.StylePriority.UseFont = false;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescription.StylePriority.UseBackColor = false;
            this.lblDescription.StylePriority.UseFont = false;
            // 
            // lblCodeABarre
            // 
            resources.ApplyResources(this.lblCodeABarre, "lblCodeABarre");
            this.lblCodeABarre.Name = "lblCodeABarre";
            this.lblCodeABarre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCodeABarre.StylePriority.UseBackColor = false;
            this.lblCodeABarre.StylePriority.UseFont = false;
            // 
            // lblArticlesPretes
            // 
            resources.ApplyResources(this.lblArticlesPretes, "lblArticlesPretes");
            this.lblArticlesPretes.Name = "lblArticlesPretes";
            this.lblArticlesPretes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblArticlesPretes.StylePriority.UseFont = false;
            this.lblArticlesPretes.StylePriority.UseTextAlignment = false;
            // 
            // xrLine1
            // 
            resources.ApplyResources(this.xrLine1, "xrLine1");
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // lblPersonne
            // 
            resources.ApplyResources(this.lblPersonne, "lblPersonne");
            this.lblPersonne.Name = "lblPersonne";
            this.lblPersonne.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPersonne.StylePriority.UseFont = false;
            this.lblPersonne.StylePriority.UseTextAlignment = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle.StylePriority.UseFont = false;
            // 
            // lblHeure
            // 
            resources.ApplyResources(this.lblHeure, "lblHeure");
            this.lblHeure.Name = "lblHeure";
            this.lblHeure.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeure.StylePriority.UseFont = false;
            this.lblHeure.StylePriority.UseTextAlignment = false;
            // 
            // lblCIEName
            // 
            resources.ApplyResources(this.lblCIEName, "lblCIEName");
            this.lblCIEName.Name = "lblCIEName";
            this.lblCIEName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCIEName.StylePriority.UseFont = false;
            this.lblCIEName.StylePriority.UseTextAlignment = false;
            // 
            // lblPreteA
            // 
            resources.ApplyResources(this.lblPreteA, "lblPreteA");
            this.lblPreteA.Name = "lblPreteA";
            this.lblPreteA.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPreteA.StylePriority.UseFont = false;
            this.lblPreteA.StylePriority.UseTextAlignment = false;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblNote,
            this.lblCommentaires});
            resources.ApplyResources(this.GroupFooter1, "GroupFooter1");
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Multiline = true;
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote.StylePriority.UseFont = false;
            // 
            // lblCommentaires
            // 
            resources.ApplyResources(this.lblCommentaires, "lblCommentaires");
            this.lblCommentaires.Name = "lblCommentaires";
            this.lblCommentaires.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCommentaires.StylePriority.UseFont = false;
            this.lblCommentaires.StylePriority.UseTextAlignment = false;
            // 
            // drCONS
            // 
            this.drCONS.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailCONS,
            this.ReportHeaderCONS});
            this.drCONS.Level = 1;
            this.drCONS.Name = "drCONS";
            // 
            // DetailCONS
            // 
            this.DetailCONS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCONSUnit,
            this.lblCONSBarcode,
            this.lblCONSDescription,
            this.lblCONSManufacturier,
            this.lblCONSNumero,
            this.lblCONSQty});
            resources.ApplyResources(this.DetailCONS, "DetailCONS");
            this.DetailCONS.Name = "DetailCONS";
            // 
            // lblCONSUnit
            // 
            resources.ApplyResources(this.lblCONSUnit, "lblCONSUnit");
            this.lblCONSUnit.Name = "lblCONSUnit";
            this.lblCONSUnit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSUnit.StylePriority.UseFont = false;
            // 
            // lblCONSBarcode
            // 
            resources.ApplyResources(this.lblCONSBarcode, "lblCONSBarcode");
            this.lblCONSBarcode.Name = "lblCONSBarcode";
            this.lblCONSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSBarcode.StylePriority.UseFont = false;
            // 
            // lblCONSDescription
            // 
            resources.ApplyResources(this.lblCONSDescription, "lblCONSDescription");
            this.lblCONSDescription.Name = "lblCONSDescription";
            this.lblCONSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSDescription.StylePriority.UseFont = false;
            // 
            // lblCONSManufacturier
            // 
            resources.ApplyResources(this.lblCONSManufacturier, "lblCONSManufacturier");
            this.lblCONSManufacturier.Name = "lblCONSManufacturier";
            this.lblCONSManufacturier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSManufacturier.StylePriority.UseFont = false;
            // 
            // lblCONSNumero
            // 
            resources.ApplyResources(this.lblCONSNumero, "lblCONSNumero");
            this.lblCONSNumero.Name = "lblCONSNumero";
            this.lblCONSNumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSNumero.StylePriority.UseFont = false;
            // 
            // lblCONSQty
            // 
            resources.ApplyResources(this.lblCONSQty, "lblCONSQty");
            this.lblCONSQty.Name = "lblCONSQty";
            this.lblCONSQty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSQty.StylePriority.UseFont = false;
            // 
            // ReportHeaderCONS
            // 
            this.ReportHeaderCONS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblHeader_CONSBarcode,
            this.lblHeader_CONSDescription,
            this.lblHeader_CONSManufacturier,
            this.lblHeader_CONSNumero,
            this.lblHeader_CONSQte,
            this.xrLine8,
            this.lblHeader_CONSTitle,
            this.lblHeader_CONSUnit});
            resources.ApplyResources(this.ReportHeaderCONS, "ReportHeaderCONS");
            this.ReportHeaderCONS.Name = "ReportHeaderCONS";
            // 
            // lblHeader_CONSBarcode
            // 
            resources.ApplyResources(this.lblHeader_CONSBarcode, "lblHeader_CONSBarcode");
            this.lblHeader_CONSBarcode.Name = "lblHeader_CONSBarcode";
            this.lblHeader_CONSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSBarcode.StylePriority.UseBackColor = false;
            this.lblHeader_CONSBarcode.StylePriority.UseFont = false;
            // 
            // lblHeader_CONSDescription
            // 
            resources.ApplyResources(this.lblHeader_CONSDescription, "lblHeader_CONSDescription");
            this.lblHeader_CONSDescription.Name = "lblHeader_CONSDescription";
            this.lblHeader_CONSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSDescription.StylePriority.UseBackColor = false;
            this.lblHeader_CONSDescription.StylePriority.UseFont = false;
            // 
            // lblHeader_CONSManufacturier
            // 
            resources.ApplyResources(this.lblHeader_CONSManufacturier, "lblHeader_CONSManufacturier");
            this.lblHeader_CONSManufacturier.Name = "lblHeader_CONSManufacturier";
            this.lblHeader_CONSManufacturier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSManufacturier.StylePriority.UseBackColor = false;
            this.lblHeader_CONSManufacturier.StylePriority.UseFont = false;
            // 
            // lblHeader_CONSNumero
            // 
            resources.ApplyResources(this.lblHeader_CONSNumero, "lblHeader_CONSNumero");
            this.lblHeader_CONSNumero.Name = "lblHeader_CONSNumero";
            this.lblHeader_CONSNumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSNumero.StylePriority.UseBackColor = false;
            this.lblHeader_CONSNumero.StylePriority.UseFont = false;
            // 
            // lblHeader_CONSQte
            // 
            resources.ApplyResources(this.lblHeader_CONSQte, "lblHeader_CONSQte");
            this.lblHeader_CONSQte.Name = "lblHeader_CONSQte";
            this.lblHeader_CONSQte.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSQte.StylePriority.UseBackColor = false;
            this.lblHeader_CONSQte.StylePriority.UseFont = false;
            // 
            // xrLine8
            // 
            resources.ApplyResources(this.xrLine8, "xrLine8");
            this.xrLine8.Name = "xrLine8";
            // 
            // lblHeader_CONSTitle
            // 
            resources.ApplyResources(this.lblHeader_CONSTitle, "lblHeader_CONSTitle");
            this.lblHeader_CONSTitle.Name = "lblHeader_CONSTitle";
            this.lblHeader_CONSTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSTitle.StylePriority.UseFont = false;
            this.lblHeader_CONSTitle.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSUnit
            // 
            resources.ApplyResources(this.lblHeader_CONSUnit, "lblHeader_CONSUnit");
            this.lblHeader_CONSUnit.Name = "lblHeader_CONSUnit";
            this.lblHeader_CONSUnit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSUnit.StylePriority.UseBackColor = false;
            this.lblHeader_CONSUnit.StylePriority.UseFont = false;
            // 
            // drASS
            // 
            this.drASS.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailASS,
            this.ReportHeaderASS});
            this.drASS.Level = 0;
            this.drASS.Name = "drASS";
            // 
            // DetailASS
            // 
            this.DetailASS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblASSBarcode,
            this.lblSACDescription,
            this.lblASSNoSerie,
            this.lblASSModele,
            this.lblSMADescription,
            this.lblASSDescription,
            this.lblASSDueReturnDate});
            resources.ApplyResources(this.DetailASS, "DetailASS");
            this.DetailASS.Name = "DetailASS";
            // 
            // ReportHeaderASS
            // 
            this.ReportHeaderASS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.lblDescription,
            this.lblManufacturier,
            this.lblModele,
            this.lblNumeroDeSerie,
            this.lblCondition,
            this.lblDateDeRetour,
            this.lblCodeABarre});
            resources.ApplyResources(this.ReportHeaderASS, "ReportHeaderASS");
            this.ReportHeaderASS.Name = "ReportHeaderASS";
            // 
            // xrAssetsCheckOut_In
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportFooter,
            this.ReportHeader,
            this.GroupFooter1,
            this.drCONS,
            this.drASS});
            resources.ApplyResources(this, "$this");
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
