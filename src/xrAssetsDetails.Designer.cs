namespace Tool_Asset_Manager
{
    using DevExpress.XtraPrinting.Shape;

    public class xrAssetsDetails : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;

        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;

        private DevExpress.XtraReports.UI.XRLabel lblsatdescription;

        private DevExpress.XtraReports.UI.XRLabel lblAff_satdescription;

        private DevExpress.XtraReports.UI.XRLabel lblAff_assmodele;

        private DevExpress.XtraReports.UI.XRLabel lblassmodele;

        private DevExpress.XtraReports.UI.XRLabel lblAff_assnoserie;

        private DevExpress.XtraReports.UI.XRLabel lblassnoserie;

        private DevExpress.XtraReports.UI.XRLabel lblsacdescription;

        private DevExpress.XtraReports.UI.XRLabel lblAff_sacdescription;

        private DevExpress.XtraReports.UI.XRLabel lblAff_smadescription;

        private DevExpress.XtraReports.UI.XRLabel lblsmadescription;

        private DevExpress.XtraReports.UI.XRLabel xrLabel6;

        private DevExpress.XtraReports.UI.XRLabel lblslidescription;

        private DevExpress.XtraReports.UI.XRLabel xrLabel2;

        private DevExpress.XtraReports.UI.XRLabel lblslibarcode;

        private DevExpress.XtraReports.UI.XRLabel xrLabel1;

        private DevExpress.XtraReports.UI.XRLabel xrLabel3;

        private DevExpress.XtraReports.UI.XRLabel lblassnote;

        private DevExpress.XtraReports.UI.XRLabel xrLabel5;

        private DevExpress.XtraReports.UI.XRLabel lblsasdescription;

        private DevExpress.XtraReports.UI.XRLabel lblassduereturndate;

        private DevExpress.XtraReports.UI.XRLabel xrLabel7;

        private DevExpress.XtraReports.UI.XRLabel lblaffper4;

        private DevExpress.XtraReports.UI.XRLabel lblcotel1;

        private DevExpress.XtraReports.UI.XRLabel lblaffper1;

        private DevExpress.XtraReports.UI.XRLabel lblnom;

        private DevExpress.XtraReports.UI.XRLabel lblaffper2;

        private DevExpress.XtraReports.UI.XRLabel lblschdescription;

        private DevExpress.XtraReports.UI.XRLabel xrLabel15;

        private DevExpress.XtraReports.UI.XRShape lblaffper3;

        private DevExpress.XtraReports.UI.XRShape xrShape2;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple1;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple1;

        private DevExpress.XtraReports.UI.XRShape xrShape1;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple5;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple5;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple6;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple6;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple8;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple8;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple7;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple7;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple3;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple3;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple4;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple4;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDFSimple2;

        private DevExpress.XtraReports.UI.XRLabel lblUDFSimple2;

        private DevExpress.XtraReports.UI.XRLabel xrLabel4;

        private DevExpress.XtraReports.UI.XRLabel lblUDF1_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel10;

        private DevExpress.XtraReports.UI.XRLabel xrLabel8;

        private DevExpress.XtraReports.UI.XRLabel lblUDF1_Ref;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF1;

        private DevExpress.XtraReports.UI.XRShape xrShape3;

        private DevExpress.XtraReports.UI.XRLabel lblUDF1_Note;

        private DevExpress.XtraReports.UI.XRLabel xrLabel34;

        private DevExpress.XtraReports.UI.XRLabel xrLabel32;

        private DevExpress.XtraReports.UI.XRLabel lblUDF5_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel35;

        private DevExpress.XtraReports.UI.XRLabel lblUDF5_Ref;

        private DevExpress.XtraReports.UI.XRShape xrShape7;

        private DevExpress.XtraReports.UI.XRLabel xrLabel38;

        private DevExpress.XtraReports.UI.XRLabel lblUDF5_Note;

        private DevExpress.XtraReports.UI.XRLabel lblUDF6_Note;

        private DevExpress.XtraReports.UI.XRLabel xrLabel41;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF5;

        private DevExpress.XtraReports.UI.XRLabel lblUDF6_Ref;

        private DevExpress.XtraReports.UI.XRLabel xrLabel44;

        private DevExpress.XtraReports.UI.XRLabel lblUDF6_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel46;

        private DevExpress.XtraReports.UI.XRLabel xrLabel47;

        private DevExpress.XtraReports.UI.XRLabel lblUDF8_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel49;

        private DevExpress.XtraReports.UI.XRLabel lblUDF8_Ref;

        private DevExpress.XtraReports.UI.XRShape xrShape9;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF7;

        private DevExpress.XtraReports.UI.XRLabel xrLabel52;

        private DevExpress.XtraReports.UI.XRLabel lblUDF8_Note;

        private DevExpress.XtraReports.UI.XRLabel lblUDF7_Note;

        private DevExpress.XtraReports.UI.XRLabel xrLabel55;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF6;

        private DevExpress.XtraReports.UI.XRLabel lblUDF7_Ref;

        private DevExpress.XtraReports.UI.XRLabel xrLabel58;

        private DevExpress.XtraReports.UI.XRLabel lblUDF7_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel60;

        private DevExpress.XtraReports.UI.XRLabel xrLabel18;

        private DevExpress.XtraReports.UI.XRLabel lblUDF3_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel20;

        private DevExpress.XtraReports.UI.XRLabel lblUDF3_Ref;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF3;

        private DevExpress.XtraReports.UI.XRLabel xrLabel23;

        private DevExpress.XtraReports.UI.XRLabel lblUDF3_Note;

        private DevExpress.XtraReports.UI.XRLabel lblUDF4_Note;

        private DevExpress.XtraReports.UI.XRLabel xrLabel26;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF4;

        private DevExpress.XtraReports.UI.XRLabel lblUDF4_Ref;

        private DevExpress.XtraReports.UI.XRLabel xrLabel29;

        private DevExpress.XtraReports.UI.XRLabel lblUDF4_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel31;

        private DevExpress.XtraReports.UI.XRLabel xrLabel9;

        private DevExpress.XtraReports.UI.XRLabel lblUDF2_DateExpire;

        private DevExpress.XtraReports.UI.XRLabel xrLabel12;

        private DevExpress.XtraReports.UI.XRLabel lblUDF2_Ref;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF2;

        private DevExpress.XtraReports.UI.XRLabel xrLabel16;

        private DevExpress.XtraReports.UI.XRLabel lblUDF2_Note;

        private DevExpress.XtraReports.UI.XRShape xrShape6;

        private DevExpress.XtraReports.UI.XRShape xrShape5;

        private DevExpress.XtraReports.UI.XRLabel lblAffUDF8;

        private DevExpress.XtraReports.UI.XRShape xrShape10;
        private DevExpress.XtraReports.UI.XRShape xrShape8;
        private DevExpress.XtraReports.UI.XRShape xrShape4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the xrAssetsDetails class.
        /// </summary>
        public xrAssetsDetails()
        {
            this.InitializeComponent();
        }

        private void xrLabel1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ShapeRectangle shapeRectangle1 = new ShapeRectangle();
            ShapeRectangle shapeRectangle2 = new ShapeRectangle();
            ShapeRectangle shapeRectangle3 = new ShapeRectangle();
            ShapeRectangle shapeRectangle4 = new ShapeRectangle();
            ShapeRectangle shapeRectangle5 = new ShapeRectangle();
            ShapeRectangle shapeRectangle6 = new ShapeRectangle();
            ShapeRectangle shapeRectangle7 = new ShapeRectangle();
            ShapeRectangle shapeRectangle8 = new ShapeRectangle();
            ShapeRectangle shapeRectangle9 = new ShapeRectangle();
            ShapeRectangle shapeRectangle10 = new ShapeRectangle();
            ShapeRectangle shapeRectangle11 = new ShapeRectangle();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(xrAssetsDetails));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrShape8 = new DevExpress.XtraReports.UI.XRShape();
            this.xrShape4 = new DevExpress.XtraReports.UI.XRShape();
            this.lblAffUDF8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrShape10 = new DevExpress.XtraReports.UI.XRShape();
            this.xrShape6 = new DevExpress.XtraReports.UI.XRShape();
            this.xrShape5 = new DevExpress.XtraReports.UI.XRShape();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF5_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF5_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrShape7 = new DevExpress.XtraReports.UI.XRShape();
            this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF5_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF6_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF6_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF6_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF8_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF8_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrShape9 = new DevExpress.XtraReports.UI.XRShape();
            this.lblAffUDF7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF8_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF7_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel55 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF7_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel58 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF7_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF3_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF3_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF3_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF4_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF4_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF4_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF2_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF2_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF2_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF1_Note = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDF1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrShape3 = new DevExpress.XtraReports.UI.XRShape();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple8 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple8 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDFSimple1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAffUDFSimple1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrShape1 = new DevExpress.XtraReports.UI.XRShape();
            this.xrShape2 = new DevExpress.XtraReports.UI.XRShape();
            this.lblaffper3 = new DevExpress.XtraReports.UI.XRShape();
            this.lblschdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblaffper4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblcotel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblaffper1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblnom = new DevExpress.XtraReports.UI.XRLabel();
            this.lblaffper2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblassduereturndate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblsasdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblassnote = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblslidescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblslibarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAff_assmodele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblassmodele = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAff_assnoserie = new DevExpress.XtraReports.UI.XRLabel();
            this.lblassnoserie = new DevExpress.XtraReports.UI.XRLabel();
            this.lblsacdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAff_sacdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAff_smadescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblsmadescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblsatdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAff_satdescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF1_Ref = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUDF1_DateExpire = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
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
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
                                                  {
                                                      this.xrShape8, this.xrShape4, this.lblAffUDF8, this.xrShape10,
                                                      this.xrShape6, this.xrShape5, this.xrLabel32,
                                                      this.lblUDF5_DateExpire, this.xrLabel35, this.lblUDF5_Ref,
                                                      this.xrShape7, this.xrLabel38, this.lblUDF5_Note,
                                                      this.lblUDF6_Note, this.xrLabel41, this.lblAffUDF5,
                                                      this.lblUDF6_Ref, this.xrLabel44, this.lblUDF6_DateExpire,
                                                      this.xrLabel46, this.xrLabel47, this.lblUDF8_DateExpire,
                                                      this.xrLabel49, this.lblUDF8_Ref, this.xrShape9, this.lblAffUDF7,
                                                      this.xrLabel52, this.lblUDF8_Note, this.lblUDF7_Note,
                                                      this.xrLabel55, this.lblAffUDF6, this.lblUDF7_Ref,
                                                      this.xrLabel58, this.lblUDF7_DateExpire, this.xrLabel60,
                                                      this.xrLabel18, this.lblUDF3_DateExpire, this.xrLabel20,
                                                      this.lblUDF3_Ref, this.lblAffUDF3, this.xrLabel23,
                                                      this.lblUDF3_Note, this.lblUDF4_Note, this.xrLabel26,
                                                      this.lblAffUDF4, this.lblUDF4_Ref, this.xrLabel29,
                                                      this.lblUDF4_DateExpire, this.xrLabel31, this.xrLabel9,
                                                      this.lblUDF2_DateExpire, this.xrLabel12, this.lblUDF2_Ref,
                                                      this.lblAffUDF2, this.xrLabel16, this.lblUDF2_Note,
                                                      this.lblUDF1_Note, this.xrLabel34, this.lblAffUDF1, this.xrShape3,
                                                      this.xrLabel4, this.lblAffUDFSimple5, this.lblUDFSimple5,
                                                      this.lblUDFSimple6, this.lblAffUDFSimple6, this.lblAffUDFSimple8,
                                                      this.lblUDFSimple8, this.lblUDFSimple7, this.lblAffUDFSimple7,
                                                      this.lblAffUDFSimple3, this.lblUDFSimple3, this.lblUDFSimple4,
                                                      this.lblAffUDFSimple4, this.lblAffUDFSimple2, this.lblUDFSimple2,
                                                      this.lblUDFSimple1, this.lblAffUDFSimple1, this.xrShape1,
                                                      this.xrShape2, this.lblschdescription, this.xrLabel15,
                                                      this.lblaffper4, this.lblcotel1, this.lblaffper1, this.lblnom,
                                                      this.lblaffper2, this.lblassduereturndate, this.xrLabel7,
                                                      this.xrLabel5, this.lblsasdescription, this.xrLabel3,
                                                      this.lblassnote, this.xrLabel6, this.lblslidescription,
                                                      this.xrLabel2, this.lblslibarcode, this.xrLabel1,
                                                      this.lblAff_assmodele, this.lblassmodele, this.lblAff_assnoserie,
                                                      this.lblassnoserie, this.lblsacdescription,
                                                      this.lblAff_sacdescription, this.lblAff_smadescription,
                                                      this.lblsmadescription, this.lblsatdescription,
                                                      this.lblAff_satdescription, this.lblUDF1_Ref, this.xrLabel10,
                                                      this.lblUDF1_DateExpire, this.xrLabel8, this.lblaffper3
                                                  });
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            //
            // xrShape8
            //
            resources.ApplyResources(this.xrShape8, "xrShape8");
            this.xrShape8.Name = "xrShape8";
            this.xrShape8.Shape = shapeRectangle1;
            //
            // xrShape4
            //
            resources.ApplyResources(this.xrShape4, "xrShape4");
            this.xrShape4.Name = "xrShape4";
            this.xrShape4.Shape = shapeRectangle2;
            //
            // lblAffUDF8
            //
            resources.ApplyResources(this.lblAffUDF8, "lblAffUDF8");
            this.lblAffUDF8.Name = "lblAffUDF8";
            this.lblAffUDF8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF8.StylePriority.UseFont = false;
            this.lblAffUDF8.StylePriority.UseTextAlignment = false;
            //
            // xrShape10
            //
            resources.ApplyResources(this.xrShape10, "xrShape10");
            this.xrShape10.Name = "xrShape10";
            this.xrShape10.Shape = shapeRectangle3;
            //
            // xrShape6
            //
            resources.ApplyResources(this.xrShape6, "xrShape6");
            this.xrShape6.Name = "xrShape6";
            this.xrShape6.Shape = shapeRectangle4;
            //
            // xrShape5
            //
            resources.ApplyResources(this.xrShape5, "xrShape5");
            this.xrShape5.Name = "xrShape5";
            this.xrShape5.Shape = shapeRectangle5;
            //
            // xrLabel32
            //
            resources.ApplyResources(this.xrLabel32, "xrLabel32");
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel32.StylePriority.UseFont = false;
            this.xrLabel32.StylePriority.UseTextAlignment = false;
            //
            // lblUDF5_DateExpire
            //
            this.lblUDF5_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF5_DateExpire, "lblUDF5_DateExpire");
            this.lblUDF5_DateExpire.Name = "lblUDF5_DateExpire";
            this.lblUDF5_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF5_DateExpire.StylePriority.UseFont = false;
            this.lblUDF5_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel35
            //
            resources.ApplyResources(this.xrLabel35, "xrLabel35");
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel35.StylePriority.UseFont = false;
            this.xrLabel35.StylePriority.UseTextAlignment = false;
            //
            // lblUDF5_Ref
            //
            this.lblUDF5_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF5_Ref, "lblUDF5_Ref");
            this.lblUDF5_Ref.Name = "lblUDF5_Ref";
            this.lblUDF5_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF5_Ref.StylePriority.UseFont = false;
            this.lblUDF5_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrShape7
            //
            resources.ApplyResources(this.xrShape7, "xrShape7");
            this.xrShape7.Name = "xrShape7";
            this.xrShape7.Shape = shapeRectangle6;
            //
            // xrLabel38
            //
            resources.ApplyResources(this.xrLabel38, "xrLabel38");
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.StylePriority.UseFont = false;
            this.xrLabel38.StylePriority.UseTextAlignment = false;
            //
            // lblUDF5_Note
            //
            this.lblUDF5_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF5_Note, "lblUDF5_Note");
            this.lblUDF5_Note.Name = "lblUDF5_Note";
            this.lblUDF5_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF5_Note.StylePriority.UseFont = false;
            this.lblUDF5_Note.StylePriority.UseTextAlignment = false;
            //
            // lblUDF6_Note
            //
            this.lblUDF6_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF6_Note, "lblUDF6_Note");
            this.lblUDF6_Note.Name = "lblUDF6_Note";
            this.lblUDF6_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF6_Note.StylePriority.UseFont = false;
            this.lblUDF6_Note.StylePriority.UseTextAlignment = false;
            //
            // xrLabel41
            //
            resources.ApplyResources(this.xrLabel41, "xrLabel41");
            this.xrLabel41.Name = "xrLabel41";
            this.xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel41.StylePriority.UseFont = false;
            this.xrLabel41.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF5
            //
            resources.ApplyResources(this.lblAffUDF5, "lblAffUDF5");
            this.lblAffUDF5.Name = "lblAffUDF5";
            this.lblAffUDF5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF5.StylePriority.UseFont = false;
            this.lblAffUDF5.StylePriority.UseTextAlignment = false;
            //
            // lblUDF6_Ref
            //
            this.lblUDF6_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF6_Ref, "lblUDF6_Ref");
            this.lblUDF6_Ref.Name = "lblUDF6_Ref";
            this.lblUDF6_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF6_Ref.StylePriority.UseFont = false;
            this.lblUDF6_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrLabel44
            //
            resources.ApplyResources(this.xrLabel44, "xrLabel44");
            this.xrLabel44.Name = "xrLabel44";
            this.xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel44.StylePriority.UseFont = false;
            this.xrLabel44.StylePriority.UseTextAlignment = false;
            //
            // lblUDF6_DateExpire
            //
            this.lblUDF6_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF6_DateExpire, "lblUDF6_DateExpire");
            this.lblUDF6_DateExpire.Name = "lblUDF6_DateExpire";
            this.lblUDF6_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF6_DateExpire.StylePriority.UseFont = false;
            this.lblUDF6_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel46
            //
            resources.ApplyResources(this.xrLabel46, "xrLabel46");
            this.xrLabel46.Name = "xrLabel46";
            this.xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel46.StylePriority.UseFont = false;
            this.xrLabel46.StylePriority.UseTextAlignment = false;
            //
            // xrLabel47
            //
            resources.ApplyResources(this.xrLabel47, "xrLabel47");
            this.xrLabel47.Name = "xrLabel47";
            this.xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel47.StylePriority.UseFont = false;
            this.xrLabel47.StylePriority.UseTextAlignment = false;
            //
            // lblUDF8_DateExpire
            //
            this.lblUDF8_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF8_DateExpire, "lblUDF8_DateExpire");
            this.lblUDF8_DateExpire.Name = "lblUDF8_DateExpire";
            this.lblUDF8_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF8_DateExpire.StylePriority.UseFont = false;
            this.lblUDF8_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel49
            //
            resources.ApplyResources(this.xrLabel49, "xrLabel49");
            this.xrLabel49.Name = "xrLabel49";
            this.xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel49.StylePriority.UseFont = false;
            this.xrLabel49.StylePriority.UseTextAlignment = false;
            //
            // lblUDF8_Ref
            //
            this.lblUDF8_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF8_Ref, "lblUDF8_Ref");
            this.lblUDF8_Ref.Name = "lblUDF8_Ref";
            this.lblUDF8_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF8_Ref.StylePriority.UseFont = false;
            this.lblUDF8_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrShape9
            //
            resources.ApplyResources(this.xrShape9, "xrShape9");
            this.xrShape9.Name = "xrShape9";
            this.xrShape9.Shape = shapeRectangle7;
            //
            // lblAffUDF7
            //
            resources.ApplyResources(this.lblAffUDF7, "lblAffUDF7");
            this.lblAffUDF7.Name = "lblAffUDF7";
            this.lblAffUDF7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF7.StylePriority.UseFont = false;
            this.lblAffUDF7.StylePriority.UseTextAlignment = false;
            //
            // xrLabel52
            //
            resources.ApplyResources(this.xrLabel52, "xrLabel52");
            this.xrLabel52.Name = "xrLabel52";
            this.xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel52.StylePriority.UseFont = false;
            this.xrLabel52.StylePriority.UseTextAlignment = false;
            //
            // lblUDF8_Note
            //
            this.lblUDF8_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF8_Note, "lblUDF8_Note");
            this.lblUDF8_Note.Name = "lblUDF8_Note";
            this.lblUDF8_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF8_Note.StylePriority.UseFont = false;
            this.lblUDF8_Note.StylePriority.UseTextAlignment = false;
            //
            // lblUDF7_Note
            //
            this.lblUDF7_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF7_Note, "lblUDF7_Note");
            this.lblUDF7_Note.Name = "lblUDF7_Note";
            this.lblUDF7_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF7_Note.StylePriority.UseFont = false;
            this.lblUDF7_Note.StylePriority.UseTextAlignment = false;
            //
            // xrLabel55
            //
            resources.ApplyResources(this.xrLabel55, "xrLabel55");
            this.xrLabel55.Name = "xrLabel55";
            this.xrLabel55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel55.StylePriority.UseFont = false;
            this.xrLabel55.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF6
            //
            resources.ApplyResources(this.lblAffUDF6, "lblAffUDF6");
            this.lblAffUDF6.Name = "lblAffUDF6";
            this.lblAffUDF6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF6.StylePriority.UseFont = false;
            this.lblAffUDF6.StylePriority.UseTextAlignment = false;
            //
            // lblUDF7_Ref
            //
            this.lblUDF7_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF7_Ref, "lblUDF7_Ref");
            this.lblUDF7_Ref.Name = "lblUDF7_Ref";
            this.lblUDF7_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF7_Ref.StylePriority.UseFont = false;
            this.lblUDF7_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrLabel58
            //
            resources.ApplyResources(this.xrLabel58, "xrLabel58");
            this.xrLabel58.Name = "xrLabel58";
            this.xrLabel58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel58.StylePriority.UseFont = false;
            this.xrLabel58.StylePriority.UseTextAlignment = false;
            //
            // lblUDF7_DateExpire
            //
            this.lblUDF7_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF7_DateExpire, "lblUDF7_DateExpire");
            this.lblUDF7_DateExpire.Name = "lblUDF7_DateExpire";
            this.lblUDF7_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF7_DateExpire.StylePriority.UseFont = false;
            this.lblUDF7_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel60
            //
            resources.ApplyResources(this.xrLabel60, "xrLabel60");
            this.xrLabel60.Name = "xrLabel60";
            this.xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel60.StylePriority.UseFont = false;
            this.xrLabel60.StylePriority.UseTextAlignment = false;
            //
            // xrLabel18
            //
            resources.ApplyResources(this.xrLabel18, "xrLabel18");
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            //
            // lblUDF3_DateExpire
            //
            this.lblUDF3_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF3_DateExpire, "lblUDF3_DateExpire");
            this.lblUDF3_DateExpire.Name = "lblUDF3_DateExpire";
            this.lblUDF3_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF3_DateExpire.StylePriority.UseFont = false;
            this.lblUDF3_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel20
            //
            resources.ApplyResources(this.xrLabel20, "xrLabel20");
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel20.StylePriority.UseFont = false;
            this.xrLabel20.StylePriority.UseTextAlignment = false;
            //
            // lblUDF3_Ref
            //
            this.lblUDF3_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF3_Ref, "lblUDF3_Ref");
            this.lblUDF3_Ref.Name = "lblUDF3_Ref";
            this.lblUDF3_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF3_Ref.StylePriority.UseFont = false;
            this.lblUDF3_Ref.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF3
            //
            resources.ApplyResources(this.lblAffUDF3, "lblAffUDF3");
            this.lblAffUDF3.Name = "lblAffUDF3";
            this.lblAffUDF3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF3.StylePriority.UseFont = false;
            this.lblAffUDF3.StylePriority.UseTextAlignment = false;
            //
            // xrLabel23
            //
            resources.ApplyResources(this.xrLabel23, "xrLabel23");
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel23.StylePriority.UseFont = false;
            this.xrLabel23.StylePriority.UseTextAlignment = false;
            //
            // lblUDF3_Note
            //
            this.lblUDF3_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF3_Note, "lblUDF3_Note");
            this.lblUDF3_Note.Name = "lblUDF3_Note";
            this.lblUDF3_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF3_Note.StylePriority.UseFont = false;
            this.lblUDF3_Note.StylePriority.UseTextAlignment = false;
            //
            // lblUDF4_Note
            //
            this.lblUDF4_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF4_Note, "lblUDF4_Note");
            this.lblUDF4_Note.Name = "lblUDF4_Note";
            this.lblUDF4_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF4_Note.StylePriority.UseFont = false;
            this.lblUDF4_Note.StylePriority.UseTextAlignment = false;
            //
            // xrLabel26
            //
            resources.ApplyResources(this.xrLabel26, "xrLabel26");
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel26.StylePriority.UseFont = false;
            this.xrLabel26.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF4
            //
            resources.ApplyResources(this.lblAffUDF4, "lblAffUDF4");
            this.lblAffUDF4.Name = "lblAffUDF4";
            this.lblAffUDF4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF4.StylePriority.UseFont = false;
            this.lblAffUDF4.StylePriority.UseTextAlignment = false;
            //
            // lblUDF4_Ref
            //
            this.lblUDF4_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF4_Ref, "lblUDF4_Ref");
            this.lblUDF4_Ref.Name = "lblUDF4_Ref";
            this.lblUDF4_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF4_Ref.StylePriority.UseFont = false;
            this.lblUDF4_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrLabel29
            //
            resources.ApplyResources(this.xrLabel29, "xrLabel29");
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.StylePriority.UseFont = false;
            this.xrLabel29.StylePriority.UseTextAlignment = false;
            //
            // lblUDF4_DateExpire
            //
            this.lblUDF4_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF4_DateExpire, "lblUDF4_DateExpire");
            this.lblUDF4_DateExpire.Name = "lblUDF4_DateExpire";
            this.lblUDF4_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF4_DateExpire.StylePriority.UseFont = false;
            this.lblUDF4_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel31
            //
            resources.ApplyResources(this.xrLabel31, "xrLabel31");
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel31.StylePriority.UseFont = false;
            this.xrLabel31.StylePriority.UseTextAlignment = false;
            //
            // xrLabel9
            //
            resources.ApplyResources(this.xrLabel9, "xrLabel9");
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            //
            // lblUDF2_DateExpire
            //
            this.lblUDF2_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF2_DateExpire, "lblUDF2_DateExpire");
            this.lblUDF2_DateExpire.Name = "lblUDF2_DateExpire";
            this.lblUDF2_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF2_DateExpire.StylePriority.UseFont = false;
            this.lblUDF2_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel12
            //
            resources.ApplyResources(this.xrLabel12, "xrLabel12");
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            //
            // lblUDF2_Ref
            //
            this.lblUDF2_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF2_Ref, "lblUDF2_Ref");
            this.lblUDF2_Ref.Name = "lblUDF2_Ref";
            this.lblUDF2_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF2_Ref.StylePriority.UseFont = false;
            this.lblUDF2_Ref.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF2
            //
            resources.ApplyResources(this.lblAffUDF2, "lblAffUDF2");
            this.lblAffUDF2.Name = "lblAffUDF2";
            this.lblAffUDF2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF2.StylePriority.UseFont = false;
            this.lblAffUDF2.StylePriority.UseTextAlignment = false;
            //
            // xrLabel16
            //
            resources.ApplyResources(this.xrLabel16, "xrLabel16");
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            //
            // lblUDF2_Note
            //
            this.lblUDF2_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF2_Note, "lblUDF2_Note");
            this.lblUDF2_Note.Name = "lblUDF2_Note";
            this.lblUDF2_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF2_Note.StylePriority.UseFont = false;
            this.lblUDF2_Note.StylePriority.UseTextAlignment = false;
            //
            // lblUDF1_Note
            //
            this.lblUDF1_Note.CanGrow = false;
            resources.ApplyResources(this.lblUDF1_Note, "lblUDF1_Note");
            this.lblUDF1_Note.Name = "lblUDF1_Note";
            this.lblUDF1_Note.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF1_Note.StylePriority.UseFont = false;
            this.lblUDF1_Note.StylePriority.UseTextAlignment = false;
            //
            // xrLabel34
            //
            resources.ApplyResources(this.xrLabel34, "xrLabel34");
            this.xrLabel34.Name = "xrLabel34";
            this.xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel34.StylePriority.UseFont = false;
            this.xrLabel34.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDF1
            //
            resources.ApplyResources(this.lblAffUDF1, "lblAffUDF1");
            this.lblAffUDF1.Name = "lblAffUDF1";
            this.lblAffUDF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDF1.StylePriority.UseFont = false;
            this.lblAffUDF1.StylePriority.UseTextAlignment = false;
            //
            // xrShape3
            //
            resources.ApplyResources(this.xrShape3, "xrShape3");
            this.xrShape3.Name = "xrShape3";
            this.xrShape3.Shape = shapeRectangle8;
            //
            // xrLabel4
            //
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple5
            //
            resources.ApplyResources(this.lblAffUDFSimple5, "lblAffUDFSimple5");
            this.lblAffUDFSimple5.Name = "lblAffUDFSimple5";
            this.lblAffUDFSimple5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple5.StylePriority.UseFont = false;
            this.lblAffUDFSimple5.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple5
            //
            resources.ApplyResources(this.lblUDFSimple5, "lblUDFSimple5");
            this.lblUDFSimple5.Name = "lblUDFSimple5";
            this.lblUDFSimple5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple5.StylePriority.UseFont = false;
            this.lblUDFSimple5.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple6
            //
            resources.ApplyResources(this.lblUDFSimple6, "lblUDFSimple6");
            this.lblUDFSimple6.Name = "lblUDFSimple6";
            this.lblUDFSimple6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple6.StylePriority.UseFont = false;
            this.lblUDFSimple6.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple6
            //
            resources.ApplyResources(this.lblAffUDFSimple6, "lblAffUDFSimple6");
            this.lblAffUDFSimple6.Name = "lblAffUDFSimple6";
            this.lblAffUDFSimple6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple6.StylePriority.UseFont = false;
            this.lblAffUDFSimple6.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple8
            //
            resources.ApplyResources(this.lblAffUDFSimple8, "lblAffUDFSimple8");
            this.lblAffUDFSimple8.Name = "lblAffUDFSimple8";
            this.lblAffUDFSimple8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple8.StylePriority.UseFont = false;
            this.lblAffUDFSimple8.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple8
            //
            resources.ApplyResources(this.lblUDFSimple8, "lblUDFSimple8");
            this.lblUDFSimple8.Name = "lblUDFSimple8";
            this.lblUDFSimple8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple8.StylePriority.UseFont = false;
            this.lblUDFSimple8.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple7
            //
            resources.ApplyResources(this.lblUDFSimple7, "lblUDFSimple7");
            this.lblUDFSimple7.Name = "lblUDFSimple7";
            this.lblUDFSimple7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple7.StylePriority.UseFont = false;
            this.lblUDFSimple7.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple7
            //
            resources.ApplyResources(this.lblAffUDFSimple7, "lblAffUDFSimple7");
            this.lblAffUDFSimple7.Name = "lblAffUDFSimple7";
            this.lblAffUDFSimple7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple7.StylePriority.UseFont = false;
            this.lblAffUDFSimple7.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple3
            //
            resources.ApplyResources(this.lblAffUDFSimple3, "lblAffUDFSimple3");
            this.lblAffUDFSimple3.Name = "lblAffUDFSimple3";
            this.lblAffUDFSimple3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple3.StylePriority.UseFont = false;
            this.lblAffUDFSimple3.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple3
            //
            resources.ApplyResources(this.lblUDFSimple3, "lblUDFSimple3");
            this.lblUDFSimple3.Name = "lblUDFSimple3";
            this.lblUDFSimple3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple3.StylePriority.UseFont = false;
            this.lblUDFSimple3.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple4
            //
            resources.ApplyResources(this.lblUDFSimple4, "lblUDFSimple4");
            this.lblUDFSimple4.Name = "lblUDFSimple4";
            this.lblUDFSimple4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple4.StylePriority.UseFont = false;
            this.lblUDFSimple4.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple4
            //
            resources.ApplyResources(this.lblAffUDFSimple4, "lblAffUDFSimple4");
            this.lblAffUDFSimple4.Name = "lblAffUDFSimple4";
            this.lblAffUDFSimple4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple4.StylePriority.UseFont = false;
            this.lblAffUDFSimple4.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple2
            //
            resources.ApplyResources(this.lblAffUDFSimple2, "lblAffUDFSimple2");
            this.lblAffUDFSimple2.Name = "lblAffUDFSimple2";
            this.lblAffUDFSimple2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple2.StylePriority.UseFont = false;
            this.lblAffUDFSimple2.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple2
            //
            resources.ApplyResources(this.lblUDFSimple2, "lblUDFSimple2");
            this.lblUDFSimple2.Name = "lblUDFSimple2";
            this.lblUDFSimple2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple2.StylePriority.UseFont = false;
            this.lblUDFSimple2.StylePriority.UseTextAlignment = false;
            //
            // lblUDFSimple1
            //
            resources.ApplyResources(this.lblUDFSimple1, "lblUDFSimple1");
            this.lblUDFSimple1.Name = "lblUDFSimple1";
            this.lblUDFSimple1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDFSimple1.StylePriority.UseFont = false;
            this.lblUDFSimple1.StylePriority.UseTextAlignment = false;
            //
            // lblAffUDFSimple1
            //
            resources.ApplyResources(this.lblAffUDFSimple1, "lblAffUDFSimple1");
            this.lblAffUDFSimple1.Name = "lblAffUDFSimple1";
            this.lblAffUDFSimple1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAffUDFSimple1.StylePriority.UseFont = false;
            this.lblAffUDFSimple1.StylePriority.UseTextAlignment = false;
            //
            // xrShape1
            //
            resources.ApplyResources(this.xrShape1, "xrShape1");
            this.xrShape1.Name = "xrShape1";
            this.xrShape1.Shape = shapeRectangle9;
            //
            // xrShape2
            //
            resources.ApplyResources(this.xrShape2, "xrShape2");
            this.xrShape2.Name = "xrShape2";
            this.xrShape2.Shape = shapeRectangle10;
            //
            // lblaffper3
            //
            resources.ApplyResources(this.lblaffper3, "lblaffper3");
            this.lblaffper3.Name = "lblaffper3";
            this.lblaffper3.Shape = shapeRectangle11;
            //
            // lblschdescription
            //
            resources.ApplyResources(this.lblschdescription, "lblschdescription");
            this.lblschdescription.Name = "lblschdescription";
            this.lblschdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblschdescription.StylePriority.UseFont = false;
            this.lblschdescription.StylePriority.UseTextAlignment = false;
            //
            // xrLabel15
            //
            resources.ApplyResources(this.xrLabel15, "xrLabel15");
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            //
            // lblaffper4
            //
            resources.ApplyResources(this.lblaffper4, "lblaffper4");
            this.lblaffper4.Name = "lblaffper4";
            this.lblaffper4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblaffper4.StylePriority.UseFont = false;
            this.lblaffper4.StylePriority.UseTextAlignment = false;
            //
            // lblcotel1
            //
            resources.ApplyResources(this.lblcotel1, "lblcotel1");
            this.lblcotel1.Name = "lblcotel1";
            this.lblcotel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblcotel1.StylePriority.UseFont = false;
            this.lblcotel1.StylePriority.UseTextAlignment = false;
            //
            // lblaffper1
            //
            resources.ApplyResources(this.lblaffper1, "lblaffper1");
            this.lblaffper1.Name = "lblaffper1";
            this.lblaffper1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblaffper1.StylePriority.UseFont = false;
            this.lblaffper1.StylePriority.UseTextAlignment = false;
            //
            // lblnom
            //
            resources.ApplyResources(this.lblnom, "lblnom");
            this.lblnom.Name = "lblnom";
            this.lblnom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblnom.StylePriority.UseFont = false;
            this.lblnom.StylePriority.UseTextAlignment = false;
            //
            // lblaffper2
            //
            resources.ApplyResources(this.lblaffper2, "lblaffper2");
            this.lblaffper2.Name = "lblaffper2";
            this.lblaffper2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblaffper2.StylePriority.UseFont = false;
            this.lblaffper2.StylePriority.UseTextAlignment = false;
            //
            // lblassduereturndate
            //
            resources.ApplyResources(this.lblassduereturndate, "lblassduereturndate");
            this.lblassduereturndate.Name = "lblassduereturndate";
            this.lblassduereturndate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblassduereturndate.StylePriority.UseFont = false;
            this.lblassduereturndate.StylePriority.UseTextAlignment = false;
            //
            // xrLabel7
            //
            resources.ApplyResources(this.xrLabel7, "xrLabel7");
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            //
            // xrLabel5
            //
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            //
            // lblsasdescription
            //
            resources.ApplyResources(this.lblsasdescription, "lblsasdescription");
            this.lblsasdescription.Name = "lblsasdescription";
            this.lblsasdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblsasdescription.StylePriority.UseFont = false;
            this.lblsasdescription.StylePriority.UseTextAlignment = false;
            //
            // xrLabel3
            //
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            //
            // lblassnote
            //
            resources.ApplyResources(this.lblassnote, "lblassnote");
            this.lblassnote.Name = "lblassnote";
            this.lblassnote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblassnote.StylePriority.UseFont = false;
            this.lblassnote.StylePriority.UseTextAlignment = false;
            //
            // xrLabel6
            //
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            //
            // lblslidescription
            //
            resources.ApplyResources(this.lblslidescription, "lblslidescription");
            this.lblslidescription.Name = "lblslidescription";
            this.lblslidescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblslidescription.StylePriority.UseFont = false;
            this.lblslidescription.StylePriority.UseTextAlignment = false;
            //
            // xrLabel2
            //
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            //
            // lblslibarcode
            //
            resources.ApplyResources(this.lblslibarcode, "lblslibarcode");
            this.lblslibarcode.Name = "lblslibarcode";
            this.lblslibarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblslibarcode.StylePriority.UseFont = false;
            this.lblslibarcode.StylePriority.UseTextAlignment = false;
            //
            // xrLabel1
            //
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            //
            // lblAff_assmodele
            //
            resources.ApplyResources(this.lblAff_assmodele, "lblAff_assmodele");
            this.lblAff_assmodele.Name = "lblAff_assmodele";
            this.lblAff_assmodele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAff_assmodele.StylePriority.UseFont = false;
            this.lblAff_assmodele.StylePriority.UseTextAlignment = false;
            //
            // lblassmodele
            //
            resources.ApplyResources(this.lblassmodele, "lblassmodele");
            this.lblassmodele.Name = "lblassmodele";
            this.lblassmodele.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblassmodele.StylePriority.UseFont = false;
            this.lblassmodele.StylePriority.UseTextAlignment = false;
            //
            // lblAff_assnoserie
            //
            resources.ApplyResources(this.lblAff_assnoserie, "lblAff_assnoserie");
            this.lblAff_assnoserie.Name = "lblAff_assnoserie";
            this.lblAff_assnoserie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAff_assnoserie.StylePriority.UseFont = false;
            this.lblAff_assnoserie.StylePriority.UseTextAlignment = false;
            //
            // lblassnoserie
            //
            resources.ApplyResources(this.lblassnoserie, "lblassnoserie");
            this.lblassnoserie.Name = "lblassnoserie";
            this.lblassnoserie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblassnoserie.StylePriority.UseFont = false;
            this.lblassnoserie.StylePriority.UseTextAlignment = false;
            //
            // lblsacdescription
            //
            resources.ApplyResources(this.lblsacdescription, "lblsacdescription");
            this.lblsacdescription.Name = "lblsacdescription";
            this.lblsacdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblsacdescription.StylePriority.UseFont = false;
            this.lblsacdescription.StylePriority.UseTextAlignment = false;
            //
            // lblAff_sacdescription
            //
            resources.ApplyResources(this.lblAff_sacdescription, "lblAff_sacdescription");
            this.lblAff_sacdescription.Name = "lblAff_sacdescription";
            this.lblAff_sacdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAff_sacdescription.StylePriority.UseFont = false;
            this.lblAff_sacdescription.StylePriority.UseTextAlignment = false;
            //
            // lblAff_smadescription
            //
            resources.ApplyResources(this.lblAff_smadescription, "lblAff_smadescription");
            this.lblAff_smadescription.Name = "lblAff_smadescription";
            this.lblAff_smadescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAff_smadescription.StylePriority.UseFont = false;
            this.lblAff_smadescription.StylePriority.UseTextAlignment = false;
            //
            // lblsmadescription
            //
            resources.ApplyResources(this.lblsmadescription, "lblsmadescription");
            this.lblsmadescription.Name = "lblsmadescription";
            this.lblsmadescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblsmadescription.StylePriority.UseFont = false;
            this.lblsmadescription.StylePriority.UseTextAlignment = false;
            //
            // lblsatdescription
            //
            resources.ApplyResources(this.lblsatdescription, "lblsatdescription");
            this.lblsatdescription.Name = "lblsatdescription";
            this.lblsatdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblsatdescription.StylePriority.UseFont = false;
            this.lblsatdescription.StylePriority.UseTextAlignment = false;
            //
            // lblAff_satdescription
            //
            resources.ApplyResources(this.lblAff_satdescription, "lblAff_satdescription");
            this.lblAff_satdescription.Name = "lblAff_satdescription";
            this.lblAff_satdescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAff_satdescription.StylePriority.UseFont = false;
            this.lblAff_satdescription.StylePriority.UseTextAlignment = false;
            //
            // lblUDF1_Ref
            //
            this.lblUDF1_Ref.CanGrow = false;
            resources.ApplyResources(this.lblUDF1_Ref, "lblUDF1_Ref");
            this.lblUDF1_Ref.Name = "lblUDF1_Ref";
            this.lblUDF1_Ref.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF1_Ref.StylePriority.UseFont = false;
            this.lblUDF1_Ref.StylePriority.UseTextAlignment = false;
            //
            // xrLabel10
            //
            resources.ApplyResources(this.xrLabel10, "xrLabel10");
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            //
            // lblUDF1_DateExpire
            //
            this.lblUDF1_DateExpire.CanGrow = false;
            resources.ApplyResources(this.lblUDF1_DateExpire, "lblUDF1_DateExpire");
            this.lblUDF1_DateExpire.Name = "lblUDF1_DateExpire";
            this.lblUDF1_DateExpire.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUDF1_DateExpire.StylePriority.UseFont = false;
            this.lblUDF1_DateExpire.StylePriority.UseTextAlignment = false;
            //
            // xrLabel8
            //
            resources.ApplyResources(this.xrLabel8, "xrLabel8");
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            //
            // xrAssetsDetails
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            resources.ApplyResources(this, "$this");
            this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapToGrid;
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
