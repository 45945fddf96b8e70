/*
 * Builds a printable DevExpress report layout whose whole structure is created in
 * InitializeComponent, which the constructor calls once. The body is two nested detail report
 * bands: drASS at level 0, whose column header repeats on every page, and drCONS at level 1, which
 * has its own header row. Each of the two ends with a footer line. Positions, sizes, fonts and
 * texts come from the class's resource file through ApplyResources, so the code itself sets only
 * names, borders, padding and style-priority flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
  public class xrCust_ixderel_AssetsCheckOut_In : XtraReport
  {
    #region Constructor
    public xrCust_ixderel_AssetsCheckOut_In()
    {
      InitializeComponent();
    }
    #endregion

    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      // The container is released only on an explicit Dispose, not from a finalizer; base.Dispose
      // then releases the report's bands.
      if ( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Every band and control is created first and then configured between BeginInit and EndInit,
    /// so the settings are applied as one batch; drASS and drCONS print in order of their Level
    /// values, 0 then 1.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tool_Asset_Manager.xrCust_ixderel_AssetsCheckOut_In));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.drCONS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailCONS = new DevExpress.XtraReports.UI.DetailBand();
            this.lblCONSQty = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSNumero = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCONSUnit = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeaderCONS = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblHeader_CONSUnit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSQte = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSNumero = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeader_CONSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter2 = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.drASS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailASS = new DevExpress.XtraReports.UI.DetailBand();
            this.lblASSBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSModele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblASSNoSerie = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeaderASS = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ReportFooter1 = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblCodeABarre = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblModele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumeroDeSerie = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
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
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.PrintAtBottom = true;
            // 
            // ReportHeader
            // 
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            // 
            // GroupFooter1
            // 
            resources.ApplyResources(this.GroupFooter1, "GroupFooter1");
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // drCONS
            // 
            this.drCONS.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailCONS,
            this.ReportHeaderCONS,
            this.ReportFooter2});
            this.drCONS.Level = 1;
            this.drCONS.Name = "drCONS";
            // 
            // DetailCONS
            // 
            this.DetailCONS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCONSQty,
            this.lblCONSNumero,
            this.lblCONSDescription,
            this.lblCONSBarcode,
            this.lblCONSUnit});
            resources.ApplyResources(this.DetailCONS, "DetailCONS");
            this.DetailCONS.Name = "DetailCONS";
            // 
            // lblCONSQty
            // 
            resources.ApplyResources(this.lblCONSQty, "lblCONSQty");
            this.lblCONSQty.Name = "lblCONSQty";
            this.lblCONSQty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSQty.StylePriority.UseFont = false;
            // 
            // lblCONSNumero
            // 
            this.lblCONSNumero.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblCONSNumero, "lblCONSNumero");
            this.lblCONSNumero.Name = "lblCONSNumero";
            this.lblCONSNumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSNumero.StylePriority.UseBorders = false;
            this.lblCONSNumero.StylePriority.UseFont = false;
            // 
            // lblCONSDescription
            // 
            this.lblCONSDescription.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblCONSDescription, "lblCONSDescription");
            this.lblCONSDescription.Name = "lblCONSDescription";
            this.lblCONSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSDescription.StylePriority.UseBorders = false;
            this.lblCONSDescription.StylePriority.UseFont = false;
            // 
            // lblCONSBarcode
            // 
            this.lblCONSBarcode.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblCONSBarcode, "lblCONSBarcode");
            this.lblCONSBarcode.Name = "lblCONSBarcode";
            this.lblCONSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSBarcode.StylePriority.UseBorders = false;
            this.lblCONSBarcode.StylePriority.UseFont = false;
            // 
            // lblCONSUnit
            // 
            this.lblCONSUnit.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblCONSUnit, "lblCONSUnit");
            this.lblCONSUnit.Name = "lblCONSUnit";
            this.lblCONSUnit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCONSUnit.StylePriority.UseBorders = false;
            this.lblCONSUnit.StylePriority.UseFont = false;
            // 
            // ReportHeaderCONS
            // 
            this.ReportHeaderCONS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblHeader_CONSUnit,
            this.lblHeader_CONSTitle,
            this.lblHeader_CONSQte,
            this.lblHeader_CONSNumero,
            this.lblHeader_CONSDescription,
            this.lblHeader_CONSBarcode});
            resources.ApplyResources(this.ReportHeaderCONS, "ReportHeaderCONS");
            this.ReportHeaderCONS.Name = "ReportHeaderCONS";
            // 
            // lblHeader_CONSUnit
            // 
            resources.ApplyResources(this.lblHeader_CONSUnit, "lblHeader_CONSUnit");
            this.lblHeader_CONSUnit.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblHeader_CONSUnit.Name = "lblHeader_CONSUnit";
            this.lblHeader_CONSUnit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSUnit.StylePriority.UseBackColor = false;
            this.lblHeader_CONSUnit.StylePriority.UseBorders = false;
            this.lblHeader_CONSUnit.StylePriority.UseFont = false;
            this.lblHeader_CONSUnit.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSTitle
            // 
            resources.ApplyResources(this.lblHeader_CONSTitle, "lblHeader_CONSTitle");
            this.lblHeader_CONSTitle.Name = "lblHeader_CONSTitle";
            this.lblHeader_CONSTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSTitle.StylePriority.UseFont = false;
            this.lblHeader_CONSTitle.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSQte
            // 
            resources.ApplyResources(this.lblHeader_CONSQte, "lblHeader_CONSQte");
            this.lblHeader_CONSQte.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblHeader_CONSQte.Name = "lblHeader_CONSQte";
            this.lblHeader_CONSQte.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSQte.StylePriority.UseBackColor = false;
            this.lblHeader_CONSQte.StylePriority.UseBorders = false;
            this.lblHeader_CONSQte.StylePriority.UseFont = false;
            this.lblHeader_CONSQte.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSNumero
            // 
            resources.ApplyResources(this.lblHeader_CONSNumero, "lblHeader_CONSNumero");
            this.lblHeader_CONSNumero.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblHeader_CONSNumero.Name = "lblHeader_CONSNumero";
            this.lblHeader_CONSNumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSNumero.StylePriority.UseBackColor = false;
            this.lblHeader_CONSNumero.StylePriority.UseBorders = false;
            this.lblHeader_CONSNumero.StylePriority.UseFont = false;
            this.lblHeader_CONSNumero.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSDescription
            // 
            resources.ApplyResources(this.lblHeader_CONSDescription, "lblHeader_CONSDescription");
            this.lblHeader_CONSDescription.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblHeader_CONSDescription.Name = "lblHeader_CONSDescription";
            this.lblHeader_CONSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSDescription.StylePriority.UseBackColor = false;
            this.lblHeader_CONSDescription.StylePriority.UseBorders = false;
            this.lblHeader_CONSDescription.StylePriority.UseFont = false;
            this.lblHeader_CONSDescription.StylePriority.UseTextAlignment = false;
            // 
            // lblHeader_CONSBarcode
            // 
            resources.ApplyResources(this.lblHeader_CONSBarcode, "lblHeader_CONSBarcode");
            this.lblHeader_CONSBarcode.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblHeader_CONSBarcode.Name = "lblHeader_CONSBarcode";
            this.lblHeader_CONSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeader_CONSBarcode.StylePriority.UseBackColor = false;
            this.lblHeader_CONSBarcode.StylePriority.UseBorders = false;
            this.lblHeader_CONSBarcode.StylePriority.UseFont = false;
            this.lblHeader_CONSBarcode.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter2
            // 
            this.ReportFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2});
            resources.ApplyResources(this.ReportFooter2, "ReportFooter2");
            this.ReportFooter2.Name = "ReportFooter2";
            // 
            // xrLine2
            // 
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.Name = "xrLine2";
            // 
            // drASS
            // 
            this.drASS.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailASS,
            this.ReportHeaderASS,
            this.ReportFooter1,
            this.GroupHeader1});
            this.drASS.Level = 0;
            this.drASS.Name = "drASS";
            // 
            // DetailASS
            // 
            this.DetailASS.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblASSBarcode,
            this.lblASSDescription,
            this.lblASSModele,
            this.lblASSNoSerie});
            resources.ApplyResources(this.DetailASS, "DetailASS");
            this.DetailASS.KeepTogether = true;
            this.DetailASS.KeepTogetherWithDetailReports = true;
            this.DetailASS.Name = "DetailASS";
            // 
            // lblASSBarcode
            // 
            this.lblASSBarcode.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.lblASSBarcode, "lblASSBarcode");
            this.lblASSBarcode.Name = "lblASSBarcode";
            this.lblASSBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSBarcode.StylePriority.UseBorders = false;
            this.lblASSBarcode.StylePriority.UseFont = false;
            this.lblASSBarcode.StylePriority.UseTextAlignment = false;
            // 
            // lblASSDescription
            // 
            this.lblASSDescription.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblASSDescription, "lblASSDescription");
            this.lblASSDescription.Name = "lblASSDescription";
            this.lblASSDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSDescription.StylePriority.UseBorders = false;
            this.lblASSDescription.StylePriority.UseFont = false;
            this.lblASSDescription.StylePriority.UseTextAlignment = false;
            // 
            // lblASSModele
            // 
            this.lblASSModele.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblASSModele, "lblASSModele");
            this.lblASSModele.Name = "lblASSModele";
            this.lblASSModele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSModele.StylePriority.UseBorders = false;
            this.lblASSModele.StylePriority.UseFont = false;
            this.lblASSModele.StylePriority.UseTextAlignment = false;
            // 
            // lblASSNoSerie
            // 
            this.lblASSNoSerie.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.lblASSNoSerie, "lblASSNoSerie");
            this.lblASSNoSerie.Name = "lblASSNoSerie";
            this.lblASSNoSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblASSNoSerie.StylePriority.UseBorders = false;
            this.lblASSNoSerie.StylePriority.UseFont = false;
            this.lblASSNoSerie.StylePriority.UseTextAlignment = false;
            // 
            // ReportHeaderASS
            // 
            resources.ApplyResources(this.ReportHeaderASS, "ReportHeaderASS");
            this.ReportHeaderASS.Name = "ReportHeaderASS";
            // 
            // ReportFooter1
            // 
            this.ReportFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine8});
            resources.ApplyResources(this.ReportFooter1, "ReportFooter1");
            this.ReportFooter1.Name = "ReportFooter1";
            // 
            // xrLine8
            // 
            resources.ApplyResources(this.xrLine8, "xrLine8");
            this.xrLine8.Name = "xrLine8";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCodeABarre,
            this.lblDescription,
            this.lblModele,
            this.lblNumeroDeSerie});
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // lblCodeABarre
            // 
            resources.ApplyResources(this.lblCodeABarre, "lblCodeABarre");
            this.lblCodeABarre.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblCodeABarre.Name = "lblCodeABarre";
            this.lblCodeABarre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCodeABarre.StylePriority.UseBackColor = false;
            this.lblCodeABarre.StylePriority.UseBorders = false;
            this.lblCodeABarre.StylePriority.UseFont = false;
            this.lblCodeABarre.StylePriority.UseTextAlignment = false;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescription.StylePriority.UseBackColor = false;
            this.lblDescription.StylePriority.UseBorders = false;
            this.lblDescription.StylePriority.UseFont = false;
            this.lblDescription.StylePriority.UseTextAlignment = false;
            // 
            // lblModele
            // 
            resources.ApplyResources(this.lblModele, "lblModele");
            this.lblModele.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblModele.Name = "lblModele";
            this.lblModele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModele.StylePriority.UseBackColor = false;
            this.lblModele.StylePriority.UseBorders = false;
            this.lblModele.StylePriority.UseFont = false;
            this.lblModele.StylePriority.UseTextAlignment = false;
            // 
            // lblNumeroDeSerie
            // 
            resources.ApplyResources(this.lblNumeroDeSerie, "lblNumeroDeSerie");
            this.lblNumeroDeSerie.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblNumeroDeSerie.Name = "lblNumeroDeSerie";
            this.lblNumeroDeSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumeroDeSerie.StylePriority.UseBackColor = false;
            this.lblNumeroDeSerie.StylePriority.UseBorders = false;
            this.lblNumeroDeSerie.StylePriority.UseFont = false;
            this.lblNumeroDeSerie.StylePriority.UseTextAlignment = false;
            // 
            // PageFooter
            // 
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            // 
            // xrCust_ixderel_AssetsCheckOut_In
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportFooter,
            this.ReportHeader,
            this.GroupFooter1,
            this.drCONS,
            this.drASS,
            this.PageFooter,
            this.PageHeader});
            resources.ApplyResources(this, "$this");
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }

    #endregion

    #region Private Members
    /// <summary>
    /// Each field takes its layout from the resource entries keyed by the string passed to
    /// ApplyResources, so those keys and the resource file must change together.
    /// </summary>
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
    private DevExpress.XtraReports.UI.DetailReportBand drCONS;
    private DevExpress.XtraReports.UI.DetailBand DetailCONS;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderCONS;
    private DevExpress.XtraReports.UI.DetailReportBand drASS;
    private DevExpress.XtraReports.UI.DetailBand DetailASS;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderASS;
    private DevExpress.XtraReports.UI.XRLabel lblASSBarcode;
    private DevExpress.XtraReports.UI.XRLabel lblASSDescription;
    private DevExpress.XtraReports.UI.XRLabel lblASSModele;
    private DevExpress.XtraReports.UI.XRLabel lblASSNoSerie;
    private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
    private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter1;
    private DevExpress.XtraReports.UI.XRLine xrLine8;
    private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private DevExpress.XtraReports.UI.XRLabel lblCodeABarre;
    private DevExpress.XtraReports.UI.XRLabel lblDescription;
    private DevExpress.XtraReports.UI.XRLabel lblModele;
    private DevExpress.XtraReports.UI.XRLabel lblNumeroDeSerie;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSUnit;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSTitle;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSQte;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSNumero;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSDescription;
    private DevExpress.XtraReports.UI.XRLabel lblHeader_CONSBarcode;
    /// <summary>
    /// Detail-row labels of drCONS: all but lblCONSQty draw only a left border, while the header
    /// labels also draw top and bottom borders.
    /// </summary>
    private DevExpress.XtraReports.UI.XRLabel lblCONSQty;
    private DevExpress.XtraReports.UI.XRLabel lblCONSNumero;
    private DevExpress.XtraReports.UI.XRLabel lblCONSDescription;
    private DevExpress.XtraReports.UI.XRLabel lblCONSBarcode;
    private DevExpress.XtraReports.UI.XRLabel lblCONSUnit;
    private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter2;
    private DevExpress.XtraReports.UI.XRLine xrLine2;
    #endregion
  }
}
