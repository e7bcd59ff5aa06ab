#pragma warning disable 1591

namespace Report.FileStiReport
{
    
    
    /// <summary>
    /// Represents strongly typed report.
    /// </summary>
    public partial class Report4 : Stimulsoft.Report.StiReport
    {
        public void InitializeComponent2()
        {
          // DataBandPrimitive
          
          this.DataBandPrimitive.Interaction = null;
          this.DataBandPrimitive.MasterComponent = null;
          
          // RoundedRectanglePrimitivePage
          
          this.RoundedRectanglePrimitivePage = new Stimulsoft.Report.Components.StiRoundedRectanglePrimitive();
          this.RoundedRectanglePrimitivePage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2, -0.31, 19.16, 25.71);
          this.RoundedRectanglePrimitivePage.Color = System.Drawing.Color.Thistle;
          this.RoundedRectanglePrimitivePage.Guid = "3aa5f6c1992b4a409f4908d2bebceb85";
          this.RoundedRectanglePrimitivePage.Name = "RoundedRectanglePrimitivePage";
          this.RoundedRectanglePrimitivePage.Round = 0.2F;
          this.RoundedRectanglePrimitivePage.Size = 3F;
          this.RoundedRectanglePrimitivePage.Interaction = null;
          
          // EndPointPrimitive1
          
          this.EndPointPrimitive1 = new Stimulsoft.Report.Components.StiEndPointPrimitive();
          this.EndPointPrimitive1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(19.36, 25.4, 0, 0);
          this.EndPointPrimitive1.Name = "EndPointPrimitive1";
          this.EndPointPrimitive1.ReferenceToGuid = "3aa5f6c1992b4a409f4908d2bebceb85";
          this.EndPointPrimitive1.Guid = null;
          this.EndPointPrimitive1.Interaction = null;
          
          // StartPointPrimitive1
          
          this.StartPointPrimitive1 = new Stimulsoft.Report.Components.StiStartPointPrimitive();
          this.StartPointPrimitive1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2, -0.31, 0, 0);
          this.StartPointPrimitive1.Name = "StartPointPrimitive1";
          this.StartPointPrimitive1.ReferenceToGuid = "3aa5f6c1992b4a409f4908d2bebceb85";
          this.StartPointPrimitive1.Guid = null;
          this.StartPointPrimitive1.Interaction = null;
          
          // PagePrimitive
          
          this.PagePrimitive.ExcelSheetValue = null;
          this.PagePrimitive.Interaction = null;
          this.PagePrimitive.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
          this.PagePrimitive_Watermark = new Stimulsoft.Report.Components.StiWatermark();
          this.PagePrimitive_Watermark.Enabled = false;
          this.PagePrimitive_Watermark.RightToLeft = true;
          this.PagePrimitive_Watermark.Font = new System.Drawing.Font("Arial", 100F);
          this.PagePrimitive_Watermark.Image = null;
          this.PagePrimitive_Watermark.TextBrush = (Stimulsoft.Base.Drawing.StiBrush)new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
          this.Report_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
          this.PrinterSettings = Report_PrinterSettings;
          this.PagePrimitive.Report = this;
          this.PagePrimitive.Watermark = PagePrimitive_Watermark;
          this.ImageAsan.Page = this.PagePrimitive;
          this.ImageAsan.Parent = this.PagePrimitive;
          this.TextAsan.Page = this.PagePrimitive;
          this.TextAsan.Parent = this.PagePrimitive;
          this.DataBandHeader.Page = this.PagePrimitive;
          this.DataBandHeader.Parent = this.PagePrimitive;
          this.TextGod.Page = this.PagePrimitive;
          this.TextGod.Parent = this.DataBandHeader;
          this.TextTitleCompany.Page = this.PagePrimitive;
          this.TextTitleCompany.Parent = this.DataBandHeader;
          this.TextValueCompany.Page = this.PagePrimitive;
          this.TextValueCompany.Parent = this.DataBandHeader;
          this.TextTitileDate.Page = this.PagePrimitive;
          this.TextTitileDate.Parent = this.DataBandHeader;
          this.TextValueDate.Page = this.PagePrimitive;
          this.TextValueDate.Parent = this.DataBandHeader;
          this.TextTypeReport.Page = this.PagePrimitive;
          this.TextTypeReport.Parent = this.DataBandHeader;
          this.TextTitleDateFrom.Page = this.PagePrimitive;
          this.TextTitleDateFrom.Parent = this.DataBandHeader;
          this.TextValueDateFrom.Page = this.PagePrimitive;
          this.TextValueDateFrom.Parent = this.DataBandHeader;
          this.TextTitleDateTo.Page = this.PagePrimitive;
          this.TextTitleDateTo.Parent = this.DataBandHeader;
          this.TextValueDateTo.Page = this.PagePrimitive;
          this.TextValueDateTo.Parent = this.DataBandHeader;
          this.DataBandSpace1.Page = this.PagePrimitive;
          this.DataBandSpace1.Parent = this.PagePrimitive;
          this.DataBandPrimitive.Page = this.PagePrimitive;
          this.DataBandPrimitive.Parent = this.PagePrimitive;
          this.ImagePrimitive.Page = this.PagePrimitive;
          this.ImagePrimitive.Parent = this.DataBandPrimitive;
          this.TextPrimitive.Page = this.PagePrimitive;
          this.TextPrimitive.Parent = this.DataBandPrimitive;
          this.TextDependence.Page = this.PagePrimitive;
          this.TextDependence.Parent = this.DataBandPrimitive;
          this.TextPersonal.Page = this.PagePrimitive;
          this.TextPersonal.Parent = this.DataBandPrimitive;
          this.TablePrimitive.Page = this.PagePrimitive;
          this.TablePrimitive.Parent = this.DataBandPrimitive;
          this.TablePrimitiveValue_Cell1.Page = this.PagePrimitive;
          this.TablePrimitiveValue_Cell1.Parent = this.TablePrimitive;
          this.TablePrimitiveTitile_Cell2.Page = this.PagePrimitive;
          this.TablePrimitiveTitile_Cell2.Parent = this.TablePrimitive;
          this.TablePrimitiveValue_Cell3.Page = this.PagePrimitive;
          this.TablePrimitiveValue_Cell3.Parent = this.TablePrimitive;
          this.TablePrimitiveTitile_Cell4.Page = this.PagePrimitive;
          this.TablePrimitiveTitile_Cell4.Parent = this.TablePrimitive;
          this.TablePrimitiveValue_Cell5.Page = this.PagePrimitive;
          this.TablePrimitiveValue_Cell5.Parent = this.TablePrimitive;
          this.TablePrimitiveTitile_Cell6.Page = this.PagePrimitive;
          this.TablePrimitiveTitile_Cell6.Parent = this.TablePrimitive;
          this.TablePrimitiveValue_Cell7.Page = this.PagePrimitive;
          this.TablePrimitiveValue_Cell7.Parent = this.TablePrimitive;
          this.TablePrimitiveTitile_Cell8.Page = this.PagePrimitive;
          this.TablePrimitiveTitile_Cell8.Parent = this.TablePrimitive;
          this.TablePrimitiveValue_Cell9.Page = this.PagePrimitive;
          this.TablePrimitiveValue_Cell9.Parent = this.TablePrimitive;
          this.TablePrimitiveTitile_Cell10.Page = this.PagePrimitive;
          this.TablePrimitiveTitile_Cell10.Parent = this.TablePrimitive;
          this.TableDependence.Page = this.PagePrimitive;
          this.TableDependence.Parent = this.DataBandPrimitive;
          this.TableDependence_Cell1.Page = this.PagePrimitive;
          this.TableDependence_Cell1.Parent = this.TableDependence;
          this.TableDependence_Cell2.Page = this.PagePrimitive;
          this.TableDependence_Cell2.Parent = this.TableDependence;
          this.TableDependence_Cell3.Page = this.PagePrimitive;
          this.TableDependence_Cell3.Parent = this.TableDependence;
          this.TableDependence_Cell4.Page = this.PagePrimitive;
          this.TableDependence_Cell4.Parent = this.TableDependence;
          this.TableDependence_Cell5.Page = this.PagePrimitive;
          this.TableDependence_Cell5.Parent = this.TableDependence;
          this.TableDependence_Cell6.Page = this.PagePrimitive;
          this.TableDependence_Cell6.Parent = this.TableDependence;
          this.TableDependence_Cell7.Page = this.PagePrimitive;
          this.TableDependence_Cell7.Parent = this.TableDependence;
          this.TableDependence_Cell8.Page = this.PagePrimitive;
          this.TableDependence_Cell8.Parent = this.TableDependence;
          this.TableDependence_Cell9.Page = this.PagePrimitive;
          this.TableDependence_Cell9.Parent = this.TableDependence;
          this.TableDependence_Cell10.Page = this.PagePrimitive;
          this.TableDependence_Cell10.Parent = this.TableDependence;
          this.TableDependence_Cell11.Page = this.PagePrimitive;
          this.TableDependence_Cell11.Parent = this.TableDependence;
          this.TableDependence_Cell12.Page = this.PagePrimitive;
          this.TableDependence_Cell12.Parent = this.TableDependence;
          this.TableDependence_Cell13.Page = this.PagePrimitive;
          this.TableDependence_Cell13.Parent = this.TableDependence;
          this.TableDependence_Cell14.Page = this.PagePrimitive;
          this.TableDependence_Cell14.Parent = this.TableDependence;
          this.TableDependence_Cell15.Page = this.PagePrimitive;
          this.TableDependence_Cell15.Parent = this.TableDependence;
          this.TableDependence_Cell16.Page = this.PagePrimitive;
          this.TableDependence_Cell16.Parent = this.TableDependence;
          this.TableDependence_Cell17.Page = this.PagePrimitive;
          this.TableDependence_Cell17.Parent = this.TableDependence;
          this.TableDependence_Cell18.Page = this.PagePrimitive;
          this.TableDependence_Cell18.Parent = this.TableDependence;
          this.TableDependence_Cell19.Page = this.PagePrimitive;
          this.TableDependence_Cell19.Parent = this.TableDependence;
          this.TableDependence_Cell20.Page = this.PagePrimitive;
          this.TableDependence_Cell20.Parent = this.TableDependence;
          this.RoundedRectanglePrimitivePage.Page = this.PagePrimitive;
          this.RoundedRectanglePrimitivePage.Parent = this.PagePrimitive;
          this.EndPointPrimitive1.Page = this.PagePrimitive;
          this.EndPointPrimitive1.Parent = this.PagePrimitive;
          this.StartPointPrimitive1.Page = this.PagePrimitive;
          this.StartPointPrimitive1.Parent = this.PagePrimitive;
          this.GlobalizationStrings.Clear();
          this.GlobalizationStrings.AddRange(new Stimulsoft.Report.StiGlobalizationContainer[] {
                    this.Item2});
          this.DataBandHeader.Components.Clear();
          this.DataBandHeader.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TextGod,
                    this.TextTitleCompany,
                    this.TextValueCompany,
                    this.TextTitileDate,
                    this.TextValueDate,
                    this.TextTypeReport,
                    this.TextTitleDateFrom,
                    this.TextValueDateFrom,
                    this.TextTitleDateTo,
                    this.TextValueDateTo});
          this.TablePrimitive.Components.Clear();
          this.TablePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TablePrimitiveValue_Cell1,
                    this.TablePrimitiveTitile_Cell2,
                    this.TablePrimitiveValue_Cell3,
                    this.TablePrimitiveTitile_Cell4,
                    this.TablePrimitiveValue_Cell5,
                    this.TablePrimitiveTitile_Cell6,
                    this.TablePrimitiveValue_Cell7,
                    this.TablePrimitiveTitile_Cell8,
                    this.TablePrimitiveValue_Cell9,
                    this.TablePrimitiveTitile_Cell10});
          this.TableDependence.Components.Clear();
          this.TableDependence.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TableDependence_Cell1,
                    this.TableDependence_Cell2,
                    this.TableDependence_Cell3,
                    this.TableDependence_Cell4,
                    this.TableDependence_Cell5,
                    this.TableDependence_Cell6,
                    this.TableDependence_Cell7,
                    this.TableDependence_Cell8,
                    this.TableDependence_Cell9,
                    this.TableDependence_Cell10,
                    this.TableDependence_Cell11,
                    this.TableDependence_Cell12,
                    this.TableDependence_Cell13,
                    this.TableDependence_Cell14,
                    this.TableDependence_Cell15,
                    this.TableDependence_Cell16,
                    this.TableDependence_Cell17,
                    this.TableDependence_Cell18,
                    this.TableDependence_Cell19,
                    this.TableDependence_Cell20});
          this.DataBandPrimitive.Components.Clear();
          this.DataBandPrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.ImagePrimitive,
                    this.TextPrimitive,
                    this.TextDependence,
                    this.TextPersonal,
                    this.TablePrimitive,
                    this.TableDependence});
          this.PagePrimitive.Components.Clear();
          this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.ImageAsan,
                    this.TextAsan,
                    this.DataBandHeader,
                    this.DataBandSpace1,
                    this.DataBandPrimitive,
                    this.RoundedRectanglePrimitivePage,
                    this.EndPointPrimitive1,
                    this.StartPointPrimitive1});
          this.Pages.Clear();
          this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.PagePrimitive});
          this.PersonalTableNew.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_DATE", "ABSENT_DATE", "ABSENT_DATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_DATESET", "ABSENT_DATESET", "ABSENT_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_EDATE", "ABSENT_EDATE", "ABSENT_EDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_ETIME", "ABSENT_ETIME", "ABSENT_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_SDATE", "ABSENT_SDATE", "ABSENT_SDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_STIME", "ABSENT_STIME", "ABSENT_STIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_TYPE", "ABSENT_TYPE", "ABSENT_TYPE", typeof(System.Nullable<bool>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_VALUETIME", "ABSENT_VALUETIME", "ABSENT_VALUETIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_AAD", "BILL_AAD", "BILL_AAD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ABSENCE", "BILL_ABSENCE", "BILL_ABSENCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ADVANCE", "BILL_ADVANCE", "BILL_ADVANCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_BEN", "BILL_BEN", "BILL_BEN", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DATESET", "BILL_DATESET", "BILL_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DEBT", "BILL_DEBT", "BILL_DEBT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DEDUCTIONS", "BILL_DEDUCTIONS", "BILL_DEDUCTIONS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DESCENDANTS", "BILL_DESCENDANTS", "BILL_DESCENDANTS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DLAW", "BILL_DLAW", "BILL_DLAW", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_EFFICIENCY", "BILL_EFFICIENCY", "BILL_EFFICIENCY", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ENTITLEMENT", "BILL_ENTITLEMENT", "BILL_ENTITLEMENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FEE", "BILL_FEE", "BILL_FEE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FESTIVE", "BILL_FESTIVE", "BILL_FESTIVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FINE", "BILL_FINE", "BILL_FINE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_GROCERY", "BILL_GROCERY", "BILL_GROCERY", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_INSLOANS", "BILL_INSLOANS", "BILL_INSLOANS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_LUNCH", "BILL_LUNCH", "BILL_LUNCH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_MISSION", "BILL_MISSION", "BILL_MISSION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_MONTH", "BILL_MONTH", "BILL_MONTH", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOMOUNTH", "BILL_NOMOUNTH", "BILL_NOMOUNTH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOPAYMENT", "BILL_NOPAYMENT", "BILL_NOPAYMENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOVERTIME", "BILL_NOVERTIME", "BILL_NOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NPAYMENT", "BILL_NPAYMENT", "BILL_NPAYMENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_OFRIDAY", "BILL_OFRIDAY", "BILL_OFRIDAY", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_OVERTIME", "BILL_OVERTIME", "BILL_OVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_RBPAYMENT", "BILL_RBPAYMENT", "BILL_RBPAYMENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_REGDATE", "BILL_REGDATE", "BILL_REGDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_REWARD", "BILL_REWARD", "BILL_REWARD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SHIFTS", "BILL_SHIFTS", "BILL_SHIFTS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SICK", "BILL_SICK", "BILL_SICK", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SLEAVE", "BILL_SLEAVE", "BILL_SLEAVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SPINSURNCE", "BILL_SPINSURNCE", "BILL_SPINSURNCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_STATE", "BILL_STATE", "BILL_STATE", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TADOO", "BILL_TADOO", "BILL_TADOO", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TRANSPORTATION", "BILL_TRANSPORTATION", "BILL_TRANSPORTATION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TTABSENCE", "BILL_TTABSENCE", "BILL_TTABSENCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TTOVERTIME", "BILL_TTOVERTIME", "BILL_TTOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_WANIGHT", "BILL_WANIGHT", "BILL_WANIGHT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_YEARS", "BILL_YEARS", "BILL_YEARS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_BDATE", "DEPENDENCE_BDATE", "DEPENDENCE_BDATE", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_BPLACE", "DEPENDENCE_BPLACE", "DEPENDENCE_BPLACE", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_DATESET", "DEPENDENCE_DATESET", "DEPENDENCE_DATESET", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_DEPEND", "DEPENDENCE_DEPEND", "DEPENDENCE_DEPEND", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_FAMILY", "DEPENDENCE_FAMILY", "DEPENDENCE_FAMILY", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_FNAME", "DEPENDENCE_FNAME", "DEPENDENCE_FNAME", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_GENDER", "DEPENDENCE_GENDER", "DEPENDENCE_GENDER", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_IDNUM", "DEPENDENCE_IDNUM", "DEPENDENCE_IDNUM", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_NAME", "DEPENDENCE_NAME", "DEPENDENCE_NAME", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_NCODE", "DEPENDENCE_NCODE", "DEPENDENCE_NCODE", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_ASAID", "EMPLOYMENT_ASAID", "EMPLOYMENT_ASAID", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_DATESET", "EMPLOYMENT_DATESET", "EMPLOYMENT_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_DOINTERVIEW", "EMPLOYMENT_DOINTERVIEW", "EMPLOYMENT_DOINTERVIEW", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_ERECORDS", "EMPLOYMENT_ERECORDS", "EMPLOYMENT_ERECORDS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_HINTRODUCTION", "EMPLOYMENT_HINTRODUCTION", "EMPLOYMENT_HINTRODUCTION", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_RSALARY", "EMPLOYMENT_RSALARY", "EMPLOYMENT_RSALARY", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_STAPPEAL", "EMPLOYMENT_STAPPEAL", "EMPLOYMENT_STAPPEAL", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_TRECORDS", "EMPLOYMENT_TRECORDS", "EMPLOYMENT_TRECORDS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_WOWTIME", "EMPLOYMENT_WOWTIME", "EMPLOYMENT_WOWTIME", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_AMOUNT", "ENCOURAGEANDREBUKE_AMOUNT", "ENCOURAGEANDREBUKE_AMOUNT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_DATE", "ENCOURAGEANDREBUKE_DATE", "ENCOURAGEANDREBUKE_DATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_DATESET", "ENCOURAGEANDREBUKE_DATESET", "ENCOURAGEANDREBUKE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_TYPE", "ENCOURAGEANDREBUKE_TYPE", "ENCOURAGEANDREBUKE_TYPE", typeof(System.Nullable<bool>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_DATESET", "FEE_DATESET", "FEE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_FAMOUNT", "FEE_FAMOUNT", "FEE_FAMOUNT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_FDATE", "FEE_FDATE", "FEE_FDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATEEND", "LEAVE_DATEEND", "LEAVE_DATEEND", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATESET", "LEAVE_DATESET", "LEAVE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATESTART", "LEAVE_DATESTART", "LEAVE_DATESTART", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_ETIME", "LEAVE_ETIME", "LEAVE_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_FULLTIME", "LEAVE_FULLTIME", "LEAVE_FULLTIME", typeof(System.Nullable<bool>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_STIME", "LEAVE_STIME", "LEAVE_STIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_TYPELEAVE", "LEAVE_TYPELEAVE", "LEAVE_TYPELEAVE", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ABSENTPERCENT", "LEGALSTATUSPRIVATE_ABSENTPERCENT", "LEGALSTATUSPRIVATE_ABSENTPERCENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ADRINSURANCE", "LEGALSTATUSPRIVATE_ADRINSURANCE", "LEGALSTATUSPRIVATE_ADRINSURANCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AFOOD", "LEGALSTATUSPRIVATE_AFOOD", "LEGALSTATUSPRIVATE_AFOOD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AGIFT", "LEGALSTATUSPRIVATE_AGIFT", "LEGALSTATUSPRIVATE_AGIFT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AHOUSING", "LEGALSTATUSPRIVATE_AHOUSING", "LEGALSTATUSPRIVATE_AHOUSING", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AHPMOUNTH", "LEGALSTATUSPRIVATE_AHPMOUNTH", "LEGALSTATUSPRIVATE_AHPMOUNTH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ALUNCH", "LEGALSTATUSPRIVATE_ALUNCH", "LEGALSTATUSPRIVATE_ALUNCH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AMISSION", "LEGALSTATUSPRIVATE_AMISSION", "LEGALSTATUSPRIVATE_AMISSION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ANWORK", "LEGALSTATUSPRIVATE_ANWORK", "LEGALSTATUSPRIVATE_ANWORK", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_APLEAVE", "LEGALSTATUSPRIVATE_APLEAVE", "LEGALSTATUSPRIVATE_APLEAVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ASHIFT", "LEGALSTATUSPRIVATE_ASHIFT", "LEGALSTATUSPRIVATE_ASHIFT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ATDEDUCTED", "LEGALSTATUSPRIVATE_ATDEDUCTED", "LEGALSTATUSPRIVATE_ATDEDUCTED", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_BON", "LEGALSTATUSPRIVATE_BON", "LEGALSTATUSPRIVATE_BON", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_BRWORKRS", "LEGALSTATUSPRIVATE_BRWORKRS", "LEGALSTATUSPRIVATE_BRWORKRS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_CRAMOUNT", "LEGALSTATUSPRIVATE_CRAMOUNT", "LEGALSTATUSPRIVATE_CRAMOUNT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_DATESET", "LEGALSTATUSPRIVATE_DATESET", "LEGALSTATUSPRIVATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_EFFICIENCY", "LEGALSTATUSPRIVATE_EFFICIENCY", "LEGALSTATUSPRIVATE_EFFICIENCY", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ETNSHIFT", "LEGALSTATUSPRIVATE_ETNSHIFT", "LEGALSTATUSPRIVATE_ETNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_FAOVERTIME", "LEGALSTATUSPRIVATE_FAOVERTIME", "LEGALSTATUSPRIVATE_FAOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MADVANCE", "LEGALSTATUSPRIVATE_MADVANCE", "LEGALSTATUSPRIVATE_MADVANCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MEABSENTEEISM", "LEGALSTATUSPRIVATE_MEABSENTEEISM", "LEGALSTATUSPRIVATE_MEABSENTEEISM", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MEXTRA", "LEGALSTATUSPRIVATE_MEXTRA", "LEGALSTATUSPRIVATE_MEXTRA", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MFEE", "LEGALSTATUSPRIVATE_MFEE", "LEGALSTATUSPRIVATE_MFEE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MLOAN", "LEGALSTATUSPRIVATE_MLOAN", "LEGALSTATUSPRIVATE_MLOAN", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MREWARD", "LEGALSTATUSPRIVATE_MREWARD", "LEGALSTATUSPRIVATE_MREWARD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NAOVERTIME", "LEGALSTATUSPRIVATE_NAOVERTIME", "LEGALSTATUSPRIVATE_NAOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NEWHOURS", "LEGALSTATUSPRIVATE_NEWHOURS", "LEGALSTATUSPRIVATE_NEWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NSWHOURS", "LEGALSTATUSPRIVATE_NSWHOURS", "LEGALSTATUSPRIVATE_NSWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_PERSUASIVE", "LEGALSTATUSPRIVATE_PERSUASIVE", "LEGALSTATUSPRIVATE_PERSUASIVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_STNSHIFT", "LEGALSTATUSPRIVATE_STNSHIFT", "LEGALSTATUSPRIVATE_STNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TBTHURSDAY", "LEGALSTATUSPRIVATE_TBTHURSDAY", "LEGALSTATUSPRIVATE_TBTHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TETHURSDAY", "LEGALSTATUSPRIVATE_TETHURSDAY", "LEGALSTATUSPRIVATE_TETHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TRANSPORTATION", "LEGALSTATUSPRIVATE_TRANSPORTATION", "LEGALSTATUSPRIVATE_TRANSPORTATION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_YEARS", "LEGALSTATUSPRIVATE_YEARS", "LEGALSTATUSPRIVATE_YEARS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ABSENTPERCENT", "LEGALSTATUSPUBLIC_ABSENTPERCENT", "LEGALSTATUSPUBLIC_ABSENTPERCENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ADRINSURANCE", "LEGALSTATUSPUBLIC_ADRINSURANCE", "LEGALSTATUSPUBLIC_ADRINSURANCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AFOOD", "LEGALSTATUSPUBLIC_AFOOD", "LEGALSTATUSPUBLIC_AFOOD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AGIFT", "LEGALSTATUSPUBLIC_AGIFT", "LEGALSTATUSPUBLIC_AGIFT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AHOUSING", "LEGALSTATUSPUBLIC_AHOUSING", "LEGALSTATUSPUBLIC_AHOUSING", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AHPMOUNTH", "LEGALSTATUSPUBLIC_AHPMOUNTH", "LEGALSTATUSPUBLIC_AHPMOUNTH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ALUNCH", "LEGALSTATUSPUBLIC_ALUNCH", "LEGALSTATUSPUBLIC_ALUNCH", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AMISSION", "LEGALSTATUSPUBLIC_AMISSION", "LEGALSTATUSPUBLIC_AMISSION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ANWORK", "LEGALSTATUSPUBLIC_ANWORK", "LEGALSTATUSPUBLIC_ANWORK", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_APLEAVE", "LEGALSTATUSPUBLIC_APLEAVE", "LEGALSTATUSPUBLIC_APLEAVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ASHIFT", "LEGALSTATUSPUBLIC_ASHIFT", "LEGALSTATUSPUBLIC_ASHIFT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ATDEDUCTED", "LEGALSTATUSPUBLIC_ATDEDUCTED", "LEGALSTATUSPUBLIC_ATDEDUCTED", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_BON", "LEGALSTATUSPUBLIC_BON", "LEGALSTATUSPUBLIC_BON", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_BRWORKRS", "LEGALSTATUSPUBLIC_BRWORKRS", "LEGALSTATUSPUBLIC_BRWORKRS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_CRAMOUNT", "LEGALSTATUSPUBLIC_CRAMOUNT", "LEGALSTATUSPUBLIC_CRAMOUNT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_DATESET", "LEGALSTATUSPUBLIC_DATESET", "LEGALSTATUSPUBLIC_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_EFFICIENCY", "LEGALSTATUSPUBLIC_EFFICIENCY", "LEGALSTATUSPUBLIC_EFFICIENCY", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ETNSHIFT", "LEGALSTATUSPUBLIC_ETNSHIFT", "LEGALSTATUSPUBLIC_ETNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_FAOVERTIME", "LEGALSTATUSPUBLIC_FAOVERTIME", "LEGALSTATUSPUBLIC_FAOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MADVANCE", "LEGALSTATUSPUBLIC_MADVANCE", "LEGALSTATUSPUBLIC_MADVANCE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MEABSENTEEISM", "LEGALSTATUSPUBLIC_MEABSENTEEISM", "LEGALSTATUSPUBLIC_MEABSENTEEISM", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MEXTRA", "LEGALSTATUSPUBLIC_MEXTRA", "LEGALSTATUSPUBLIC_MEXTRA", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MFEE", "LEGALSTATUSPUBLIC_MFEE", "LEGALSTATUSPUBLIC_MFEE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MLOAN", "LEGALSTATUSPUBLIC_MLOAN", "LEGALSTATUSPUBLIC_MLOAN", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MREWARD", "LEGALSTATUSPUBLIC_MREWARD", "LEGALSTATUSPUBLIC_MREWARD", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NAOVERTIME", "LEGALSTATUSPUBLIC_NAOVERTIME", "LEGALSTATUSPUBLIC_NAOVERTIME", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NEWHOURS", "LEGALSTATUSPUBLIC_NEWHOURS", "LEGALSTATUSPUBLIC_NEWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NSWHOURS", "LEGALSTATUSPUBLIC_NSWHOURS", "LEGALSTATUSPUBLIC_NSWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_PERSUASIVE", "LEGALSTATUSPUBLIC_PERSUASIVE", "LEGALSTATUSPUBLIC_PERSUASIVE", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_STNSHIFT", "LEGALSTATUSPUBLIC_STNSHIFT", "LEGALSTATUSPUBLIC_STNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TBTHURSDAY", "LEGALSTATUSPUBLIC_TBTHURSDAY", "LEGALSTATUSPUBLIC_TBTHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TETHURSDAY", "LEGALSTATUSPUBLIC_TETHURSDAY", "LEGALSTATUSPUBLIC_TETHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TRANSPORTATION", "LEGALSTATUSPUBLIC_TRANSPORTATION", "LEGALSTATUSPUBLIC_TRANSPORTATION", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_YEARS", "LEGALSTATUSPUBLIC_YEARS", "LEGALSTATUSPUBLIC_YEARS", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_DATESET", "LOAN_DATESET", "LOAN_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSAMOUNT", "LOAN_INSAMOUNT", "LOAN_INSAMOUNT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSARECEIVED", "LOAN_INSARECEIVED", "LOAN_INSARECEIVED", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSBDATE", "LOAN_INSBDATE", "LOAN_INSBDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_LAMOUNT", "LOAN_LAMOUNT", "LOAN_LAMOUNT", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_LRDATE", "LOAN_LRDATE", "LOAN_LRDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_DATESET", "MISSION_DATESET", "MISSION_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_EDATE", "MISSION_EDATE", "MISSION_EDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_SDATE", "MISSION_SDATE", "MISSION_SDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_TENTRY", "MISSION_TENTRY", "MISSION_TENTRY", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_TEXIT", "MISSION_TEXIT", "MISSION_TEXIT", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MOBILE_DATESET", "MOBILE_DATESET", "MOBILE_DATESET", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("MOBILE_MOBILE", "MOBILE_MOBILE", "MOBILE_MOBILE", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_DATE", "OVERTIME_DATE", "OVERTIME_DATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_DATESET", "OVERTIME_DATESET", "OVERTIME_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_ETIME", "OVERTIME_ETIME", "OVERTIME_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_STIME", "OVERTIME_STIME", "OVERTIME_STIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_VALUETIME", "OVERTIME_VALUETIME", "OVERTIME_VALUETIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_ADDRESS", "PERSON_ADDRESS", "PERSON_ADDRESS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_ARANK", "PERSON_ARANK", "PERSON_ARANK", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_BDATE", "PERSON_BDATE", "PERSON_BDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_DATESET", "PERSON_DATESET", "PERSON_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EDU", "PERSON_EDU", "PERSON_EDU", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EDUAS", "PERSON_EDUAS", "PERSON_EDUAS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EMAIL", "PERSON_EMAIL", "PERSON_EMAIL", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_FNAME", "PERSON_FNAME", "PERSON_FNAME", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_GENDER", "PERSON_GENDER", "PERSON_GENDER", typeof(System.Nullable<bool>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_GILDER", "PERSON_GILDER", "PERSON_GILDER", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_HSTATUS", "PERSON_HSTATUS", "PERSON_HSTATUS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_IDNUM", "PERSON_IDNUM", "PERSON_IDNUM", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_MARITAL", "PERSON_MARITAL", "PERSON_MARITAL", typeof(System.Nullable<bool>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_MSTATUS", "PERSON_MSTATUS", "PERSON_MSTATUS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NATIONALITY", "PERSON_NATIONALITY", "PERSON_NATIONALITY", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NCHILDEREN", "PERSON_NCHILDEREN", "PERSON_NCHILDEREN", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NCODE", "PERSON_NCODE", "PERSON_NCODE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PCODE", "PERSON_PCODE", "PERSON_PCODE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PGRADUATION", "PERSON_PGRADUATION", "PERSON_PGRADUATION", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PLACEB", "PERSON_PLACEB", "PERSON_PLACEB", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PLACEBD", "PERSON_PLACEBD", "PERSON_PLACEBD", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_RELIGION", "PERSON_RELIGION", "PERSON_RELIGION", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_A1NUMBER", "PERSONAL_A1NUMBER", "PERSONAL_A1NUMBER", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_A2NUMBER", "PERSONAL_A2NUMBER", "PERSONAL_A2NUMBER", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_AMOUNTWHPM", "PERSONAL_AMOUNTWHPM", "PERSONAL_AMOUNTWHPM", typeof(System.Nullable<byte>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_BPAYMENT", "PERSONAL_BPAYMENT", "PERSONAL_BPAYMENT", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_DATESET", "PERSONAL_DATESET", "PERSONAL_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_ENTERPRISE", "PERSONAL_ENTERPRISE", "PERSONAL_ENTERPRISE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_FAMILY", "PERSONAL_FAMILY", "PERSONAL_FAMILY", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_GNAME", "PERSONAL_GNAME", "PERSONAL_GNAME", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_INSNUMBER", "PERSONAL_INSNUMBER", "PERSONAL_INSNUMBER", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_JOB", "PERSONAL_JOB", "PERSONAL_JOB", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_NAME", "PERSONAL_NAME", "PERSONAL_NAME", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_NPERSSONAL", "PERSONAL_NPERSSONAL", "PERSONAL_NPERSSONAL", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_PPAYMENT", "PERSONAL_PPAYMENT", "PERSONAL_PPAYMENT", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TCOOPERATION", "PERSONAL_TCOOPERATION", "PERSONAL_TCOOPERATION", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TINSURANCE", "PERSONAL_TINSURANCE", "PERSONAL_TINSURANCE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TTAX", "PERSONAL_TTAX", "PERSONAL_TTAX", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_WBDATE", "PERSONAL_WBDATE", "PERSONAL_WBDATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_WORKHOUSE", "PERSONAL_WORKHOUSE", "PERSONAL_WORKHOUSE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONALID", "PERSONALID", "PERSONALID", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PICTURE_DATESET", "PICTURE_DATESET", "PICTURE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PICTURE_PICTURE", "PICTURE_PICTURE", "PICTURE_PICTURE", typeof(System.Data.Linq.Binary)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_DATESET", "REAGENTANDTHESPONSOR_DATESET", "REAGENTANDTHESPONSOR_DATESET", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_FAMILY", "REAGENTANDTHESPONSOR_FAMILY", "REAGENTANDTHESPONSOR_FAMILY", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_NAME", "REAGENTANDTHESPONSOR_NAME", "REAGENTANDTHESPONSOR_NAME", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_TELL", "REAGENTANDTHESPONSOR_TELL", "REAGENTANDTHESPONSOR_TELL", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_TITLE", "REAGENTANDTHESPONSOR_TITLE", "REAGENTANDTHESPONSOR_TITLE", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_DATESET", "SETSHIFTPRIVATE_DATESET", "SETSHIFTPRIVATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INFRI1", "SETSHIFTPRIVATE_INFRI1", "SETSHIFTPRIVATE_INFRI1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INFRI2", "SETSHIFTPRIVATE_INFRI2", "SETSHIFTPRIVATE_INFRI2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INMON1", "SETSHIFTPRIVATE_INMON1", "SETSHIFTPRIVATE_INMON1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INMON2", "SETSHIFTPRIVATE_INMON2", "SETSHIFTPRIVATE_INMON2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSAT1", "SETSHIFTPRIVATE_INSAT1", "SETSHIFTPRIVATE_INSAT1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSAT2", "SETSHIFTPRIVATE_INSAT2", "SETSHIFTPRIVATE_INSAT2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSUN1", "SETSHIFTPRIVATE_INSUN1", "SETSHIFTPRIVATE_INSUN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSUN2", "SETSHIFTPRIVATE_INSUN2", "SETSHIFTPRIVATE_INSUN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTHUR1", "SETSHIFTPRIVATE_INTHUR1", "SETSHIFTPRIVATE_INTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTHUR2", "SETSHIFTPRIVATE_INTHUR2", "SETSHIFTPRIVATE_INTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTUE1", "SETSHIFTPRIVATE_INTUE1", "SETSHIFTPRIVATE_INTUE1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTUE2", "SETSHIFTPRIVATE_INTUE2", "SETSHIFTPRIVATE_INTUE2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INWEN1", "SETSHIFTPRIVATE_INWEN1", "SETSHIFTPRIVATE_INWEN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INWEN2", "SETSHIFTPRIVATE_INWEN2", "SETSHIFTPRIVATE_INWEN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTFRI1", "SETSHIFTPRIVATE_OUTFRI1", "SETSHIFTPRIVATE_OUTFRI1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTFRI2", "SETSHIFTPRIVATE_OUTFRI2", "SETSHIFTPRIVATE_OUTFRI2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTMON1", "SETSHIFTPRIVATE_OUTMON1", "SETSHIFTPRIVATE_OUTMON1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTMON2", "SETSHIFTPRIVATE_OUTMON2", "SETSHIFTPRIVATE_OUTMON2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSAT1", "SETSHIFTPRIVATE_OUTSAT1", "SETSHIFTPRIVATE_OUTSAT1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSAT2", "SETSHIFTPRIVATE_OUTSAT2", "SETSHIFTPRIVATE_OUTSAT2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSUN1", "SETSHIFTPRIVATE_OUTSUN1", "SETSHIFTPRIVATE_OUTSUN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSUN2", "SETSHIFTPRIVATE_OUTSUN2", "SETSHIFTPRIVATE_OUTSUN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTHUR1", "SETSHIFTPRIVATE_OUTTHUR1", "SETSHIFTPRIVATE_OUTTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTHUR2", "SETSHIFTPRIVATE_OUTTHUR2", "SETSHIFTPRIVATE_OUTTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTUE1", "SETSHIFTPRIVATE_OUTTUE1", "SETSHIFTPRIVATE_OUTTUE1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTUE2", "SETSHIFTPRIVATE_OUTTUE2", "SETSHIFTPRIVATE_OUTTUE2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTWEN1", "SETSHIFTPRIVATE_OUTWEN1", "SETSHIFTPRIVATE_OUTWEN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTWEN2", "SETSHIFTPRIVATE_OUTWEN2", "SETSHIFTPRIVATE_OUTWEN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_DATESET", "SETSHIFTPUBLIC_DATESET", "SETSHIFTPUBLIC_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INFRI1", "SETSHIFTPUBLIC_INFRI1", "SETSHIFTPUBLIC_INFRI1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INFRI2", "SETSHIFTPUBLIC_INFRI2", "SETSHIFTPUBLIC_INFRI2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INMON1", "SETSHIFTPUBLIC_INMON1", "SETSHIFTPUBLIC_INMON1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INMON2", "SETSHIFTPUBLIC_INMON2", "SETSHIFTPUBLIC_INMON2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSAT1", "SETSHIFTPUBLIC_INSAT1", "SETSHIFTPUBLIC_INSAT1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSAT2", "SETSHIFTPUBLIC_INSAT2", "SETSHIFTPUBLIC_INSAT2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSUN1", "SETSHIFTPUBLIC_INSUN1", "SETSHIFTPUBLIC_INSUN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSUN2", "SETSHIFTPUBLIC_INSUN2", "SETSHIFTPUBLIC_INSUN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTHUR1", "SETSHIFTPUBLIC_INTHUR1", "SETSHIFTPUBLIC_INTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTHUR2", "SETSHIFTPUBLIC_INTHUR2", "SETSHIFTPUBLIC_INTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTUE1", "SETSHIFTPUBLIC_INTUE1", "SETSHIFTPUBLIC_INTUE1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTUE2", "SETSHIFTPUBLIC_INTUE2", "SETSHIFTPUBLIC_INTUE2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INWEN1", "SETSHIFTPUBLIC_INWEN1", "SETSHIFTPUBLIC_INWEN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INWEN2", "SETSHIFTPUBLIC_INWEN2", "SETSHIFTPUBLIC_INWEN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTFRI1", "SETSHIFTPUBLIC_OUTFRI1", "SETSHIFTPUBLIC_OUTFRI1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTFRI2", "SETSHIFTPUBLIC_OUTFRI2", "SETSHIFTPUBLIC_OUTFRI2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTMON1", "SETSHIFTPUBLIC_OUTMON1", "SETSHIFTPUBLIC_OUTMON1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTMON2", "SETSHIFTPUBLIC_OUTMON2", "SETSHIFTPUBLIC_OUTMON2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSAT1", "SETSHIFTPUBLIC_OUTSAT1", "SETSHIFTPUBLIC_OUTSAT1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSAT2", "SETSHIFTPUBLIC_OUTSAT2", "SETSHIFTPUBLIC_OUTSAT2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSUN1", "SETSHIFTPUBLIC_OUTSUN1", "SETSHIFTPUBLIC_OUTSUN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSUN2", "SETSHIFTPUBLIC_OUTSUN2", "SETSHIFTPUBLIC_OUTSUN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTHUR1", "SETSHIFTPUBLIC_OUTTHUR1", "SETSHIFTPUBLIC_OUTTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTHUR2", "SETSHIFTPUBLIC_OUTTHUR2", "SETSHIFTPUBLIC_OUTTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTUE1", "SETSHIFTPUBLIC_OUTTUE1", "SETSHIFTPUBLIC_OUTTUE1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTUE2", "SETSHIFTPUBLIC_OUTTUE2", "SETSHIFTPUBLIC_OUTTUE2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTWEN1", "SETSHIFTPUBLIC_OUTWEN1", "SETSHIFTPUBLIC_OUTWEN1", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTWEN2", "SETSHIFTPUBLIC_OUTWEN2", "SETSHIFTPUBLIC_OUTWEN2", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_AMOUNTALL", "STATE_AMOUNTALL", "STATE_AMOUNTALL", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_DATESET", "STATE_DATESET", "STATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_MONTH", "STATE_MONTH", "STATE_MONTH", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_PAYMENT", "STATE_PAYMENT", "STATE_PAYMENT", typeof(System.Nullable<double>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TELL_DATESET", "TELL_DATESET", "TELL_DATESET", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TELL_TELL", "TELL_TELL", "TELL_TELL", typeof(object)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_DATE", "TIMEENTRYANDEXIT_DATE", "TIMEENTRYANDEXIT_DATE", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_DATESET", "TIMEENTRYANDEXIT_DATESET", "TIMEENTRYANDEXIT_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_ENTRYTIME", "TIMEENTRYANDEXIT_ENTRYTIME", "TIMEENTRYANDEXIT_ENTRYTIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_EXTIME", "TIMEENTRYANDEXIT_EXTIME", "TIMEENTRYANDEXIT_EXTIME", typeof(System.Nullable<System.TimeSpan>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_DateM", "Tools_BackUp_DateM", "Tools_BackUp_DateM", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_DateS", "Tools_BackUp_DateS", "Tools_BackUp_DateS", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_Day", "Tools_BackUp_Day", "Tools_BackUp_Day", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_PerDay", "Tools_BackUp_PerDay", "Tools_BackUp_PerDay", typeof(System.Nullable<int>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_TimeBackUp", "Tools_BackUp_TimeBackUp", "Tools_BackUp_TimeBackUp", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_TimeSet", "Tools_BackUp_TimeSet", "Tools_BackUp_TimeSet", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorAbsent", "Tools_ColorAbsent", "Tools_ColorAbsent", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorLeave", "Tools_ColorLeave", "Tools_ColorLeave", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorMission", "Tools_ColorMission", "Tools_ColorMission", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorPersent", "Tools_ColorPersent", "Tools_ColorPersent", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_DATESET", "Tools_DATESET", "Tools_DATESET", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Dictionary", "Tools_Dictionary", "Tools_Dictionary", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Picture", "Tools_Picture", "Tools_Picture", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Recovery_TimeRec", "Tools_Recovery_TimeRec", "Tools_Recovery_TimeRec", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Recovery_TimeSet", "Tools_Recovery_TimeSet", "Tools_Recovery_TimeSet", typeof(System.Nullable<System.DateTime>)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("USID", "USID", "USID", typeof(string))});
          this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
    
    
}

#pragma warning restore 1591

namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report4: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report4 : Stimulsoft.Report.StiReport
    {
        public Report4()
        {
            this.InitializeComponent();
        }

        public Stimulsoft.Report.Components.StiDataBand DataBandHeader;
        public Stimulsoft.Report.Components.StiDataBand DataBandPrimitive;
        public Stimulsoft.Report.Components.StiDataBand DataBandSpace1;
        public Stimulsoft.Report.Components.StiEndPointPrimitive EndPointPrimitive1;
        public Stimulsoft.Report.Components.StiImage ImageAsan;
        public Stimulsoft.Report.Components.StiImage ImagePrimitive;
        public Stimulsoft.Report.StiGlobalizationContainer Item2;
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        public Stimulsoft.Report.Components.StiWatermark PagePrimitive_Watermark;
        public PersonalTableNewBusinessObject PersonalTableNew;
        public Stimulsoft.Report.Print.StiPrinterSettings Report_PrinterSettings;
        public Stimulsoft.Report.Components.StiRoundedRectanglePrimitive RoundedRectanglePrimitivePage;
        public Stimulsoft.Report.Components.StiStartPointPrimitive StartPointPrimitive1;
        public Stimulsoft.Report.Components.Table.StiTable TableDependence;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell1;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell2;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell3;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell4;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell5;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell6;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell7;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell8;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell9;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell10;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell11;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell12;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell13;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell14;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell15;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell16;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell17;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell18;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell19;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell20;
        public Stimulsoft.Report.Components.Table.StiTable TablePrimitive;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell2;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell4;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell6;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell8;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell10;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell1;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell3;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell5;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell7;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell9;
        public Stimulsoft.Report.Components.StiText TextAsan;
        public Stimulsoft.Report.Components.StiText TextDependence;
        public Stimulsoft.Report.Components.StiText TextGod;
        public Stimulsoft.Report.Components.StiText TextPersonal;
        public Stimulsoft.Report.Components.StiText TextPrimitive;
        public Stimulsoft.Report.Components.StiText TextTitileDate;
        public Stimulsoft.Report.Components.StiText TextTitleCompany;
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;

        private void InitializeComponent()
        {
            this.ReportName = "Report4";
            this.ReportAlias = "Report4";
            this.DataBandHeader = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandHeader.Name = "DataBandHeader";
            this.DataBandPrimitive = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandPrimitive.Name = "DataBandPrimitive";
            this.DataBandSpace1 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandSpace1.Name = "DataBandSpace1";
            this.ImageAsan = new Stimulsoft.Report.Components.StiImage();
            this.ImageAsan.Name = "ImageAsan";
            this.ImagePrimitive = new Stimulsoft.Report.Components.StiImage();
            this.ImagePrimitive.Name = "ImagePrimitive";
            this.Item2 = new Stimulsoft.Report.StiGlobalizationContainer();
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TableDependence = new Stimulsoft.Report.Components.Table.StiTable();
            this.TableDependence.Name = "TableDependence";
            this.TableDependence_Cell1 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell1.Name = "TableDependence_Cell1";
            this.TableDependence_Cell2 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell2.Name = "TableDependence_Cell2";
            this.TableDependence_Cell3 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell3.Name = "TableDependence_Cell3";
            this.TableDependence_Cell4 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell4.Name = "TableDependence_Cell4";
            this.TableDependence_Cell5 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell5.Name = "TableDependence_Cell5";
            this.TableDependence_Cell6 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell6.Name = "TableDependence_Cell6";
            this.TableDependence_Cell7 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell7.Name = "TableDependence_Cell7";
            this.TableDependence_Cell8 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell8.Name = "TableDependence_Cell8";
            this.TableDependence_Cell9 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell9.Name = "TableDependence_Cell9";
            this.TableDependence_Cell10 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell10.Name = "TableDependence_Cell10";
            this.TableDependence_Cell11 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell11.Name = "TableDependence_Cell11";
            this.TableDependence_Cell12 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell12.Name = "TableDependence_Cell12";
            this.TableDependence_Cell13 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell13.Name = "TableDependence_Cell13";
            this.TableDependence_Cell14 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell14.Name = "TableDependence_Cell14";
            this.TableDependence_Cell15 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell15.Name = "TableDependence_Cell15";
            this.TableDependence_Cell16 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell16.Name = "TableDependence_Cell16";
            this.TableDependence_Cell17 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell17.Name = "TableDependence_Cell17";
            this.TableDependence_Cell18 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell18.Name = "TableDependence_Cell18";
            this.TableDependence_Cell19 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell19.Name = "TableDependence_Cell19";
            this.TableDependence_Cell20 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell20.Name = "TableDependence_Cell20";
            this.TablePrimitive = new Stimulsoft.Report.Components.Table.StiTable();
            this.TablePrimitive.Name = "TablePrimitive";
            this.TablePrimitiveTitile_Cell2 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell2.Name = "TablePrimitiveTitile_Cell2";
            this.TablePrimitiveTitile_Cell4 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell4.Name = "TablePrimitiveTitile_Cell4";
            this.TablePrimitiveTitile_Cell6 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell6.Name = "TablePrimitiveTitile_Cell6";
            this.TablePrimitiveTitile_Cell8 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell8.Name = "TablePrimitiveTitile_Cell8";
            this.TablePrimitiveTitile_Cell10 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell10.Name = "TablePrimitiveTitile_Cell10";
            this.TablePrimitiveValue_Cell1 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell1.Name = "TablePrimitiveValue_Cell1";
            this.TablePrimitiveValue_Cell3 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell3.Name = "TablePrimitiveValue_Cell3";
            this.TablePrimitiveValue_Cell5 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell5.Name = "TablePrimitiveValue_Cell5";
            this.TablePrimitiveValue_Cell7 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell7.Name = "TablePrimitiveValue_Cell7";
            this.TablePrimitiveValue_Cell9 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell9.Name = "TablePrimitiveValue_Cell9";
            this.TextAsan = new Stimulsoft.Report.Components.StiText();
            this.TextAsan.Name = "TextAsan";
            this.TextDependence = new Stimulsoft.Report.Components.StiText();
            this.TextDependence.Name = "TextDependence";
            this.TextGod = new Stimulsoft.Report.Components.StiText();
            this.TextGod.Name = "TextGod";
            this.TextPersonal = new Stimulsoft.Report.Components.StiText();
            this.TextPersonal.Name = "TextPersonal";
            this.TextPrimitive = new Stimulsoft.Report.Components.StiText();
            this.TextPrimitive.Name = "TextPrimitive";
            this.TextTitileDate = new Stimulsoft.Report.Components.StiText();
            this.TextTitileDate.Name = "TextTitileDate";
            this.TextTitleCompany = new Stimulsoft.Report.Components.StiText();
            this.TextTitleCompany.Name = "TextTitleCompany";
            this.TextTitleDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateFrom.Name = "TextTitleDateFrom";
            this.TextTitleDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateTo.Name = "TextTitleDateTo";
            this.TextTypeReport = new Stimulsoft.Report.Components.StiText();
            this.TextTypeReport.Name = "TextTypeReport";
            this.TextValueCompany = new Stimulsoft.Report.Components.StiText();
            this.TextValueCompany.Name = "TextValueCompany";
            this.TextValueDate = new Stimulsoft.Report.Components.StiText();
            this.TextValueDate.Name = "TextValueDate";
            this.TextValueDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextValueDateFrom.Name = "TextValueDateFrom";
            this.TextValueDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextValueDateTo.Name = "TextValueDateTo";
            this.InitializeComponent2();
        }
    }
}
