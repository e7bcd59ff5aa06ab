#pragma warning disable 1591
namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report1: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report1 : Stimulsoft.Report.StiReport
    {
        public Report1()
        {
            this.InitializeComponent();
        }

        public Stimulsoft.Report.Components.StiDataBand DataBandTitle18;
        public Stimulsoft.Report.Components.StiDataBand DataBandValue18;
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        public PersonalTableNewBusinessObject PersonalTableNew;
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTitleTest;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;
        public Stimulsoft.Report.Components.StiText TextValueTest;

        private void InitializeComponent()
        {
            this.ReportName = "Report1";
            this.ReportAlias = "Report1";
            this.DataBandTitle18 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandTitle18.Name = "DataBandTitle18";
            this.DataBandValue18 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandValue18.Name = "DataBandValue18";
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TextTitleDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateFrom.Name = "TextTitleDateFrom";
            this.TextTitleDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateTo.Name = "TextTitleDateTo";
            this.TextTitleTest = new Stimulsoft.Report.Components.StiText();
            this.TextTitleTest.Name = "TextTitleTest";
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
            this.TextValueTest = new Stimulsoft.Report.Components.StiText();
            this.TextValueTest.Name = "TextValueTest";
            this.PagePrimitive.Report = this;
            this.DataBandTitle18.Page = this.PagePrimitive;
            this.DataBandTitle18.Parent = this.PagePrimitive;
            this.DataBandValue18.Page = this.PagePrimitive;
            this.DataBandValue18.Parent = this.PagePrimitive;
            this.TextTitleDateFrom.Page = this.PagePrimitive;
            this.TextTitleDateFrom.Parent = this.PagePrimitive;
            this.TextTitleDateTo.Page = this.PagePrimitive;
            this.TextTitleDateTo.Parent = this.PagePrimitive;
            this.TextTitleTest.Page = this.PagePrimitive;
            this.TextTitleTest.Parent = this.DataBandTitle18;
            this.TextTypeReport.Page = this.PagePrimitive;
            this.TextTypeReport.Parent = this.PagePrimitive;
            this.TextValueCompany.Page = this.PagePrimitive;
            this.TextValueCompany.Parent = this.PagePrimitive;
            this.TextValueDate.Page = this.PagePrimitive;
            this.TextValueDate.Parent = this.PagePrimitive;
            this.TextValueDateFrom.Page = this.PagePrimitive;
            this.TextValueDateFrom.Parent = this.PagePrimitive;
            this.TextValueDateTo.Page = this.PagePrimitive;
            this.TextValueDateTo.Parent = this.PagePrimitive;
            this.TextValueTest.Page = this.PagePrimitive;
            this.TextValueTest.Parent = this.DataBandValue18;
            this.PagePrimitive.Components.Clear();
            this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.DataBandTitle18,
                    this.DataBandValue18,
                    this.TextTitleDateFrom,
                    this.TextTitleDateTo,
                    this.TextTypeReport,
                    this.TextValueCompany,
                    this.TextValueDate,
                    this.TextValueDateFrom,
                    this.TextValueDateTo});
            this.DataBandValue18.Components.Clear();
            this.DataBandValue18.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TextValueTest});
            this.DataBandTitle18.Components.Clear();
            this.DataBandTitle18.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TextTitleTest});
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.PagePrimitive});
            this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
}

#pragma warning restore 1591
