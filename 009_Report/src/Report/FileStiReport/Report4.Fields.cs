#pragma warning disable 1591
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

#pragma warning restore 1591
