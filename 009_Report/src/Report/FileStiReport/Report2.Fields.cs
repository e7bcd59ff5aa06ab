#pragma warning disable 1591
namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report2: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report2 : Stimulsoft.Report.StiReport
    {
        public Report2()
        {
            this.InitializeComponent();
        }

        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        public PersonalTableNewBusinessObject PersonalTableNew;
        public Stimulsoft.Report.Components.Table.StiTable TableTitileAndValue36;
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;

        private void InitializeComponent()
        {
            this.ReportName = "Report2";
            this.ReportAlias = "Report2";
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TableTitileAndValue36 = new Stimulsoft.Report.Components.Table.StiTable();
            this.TableTitileAndValue36.Name = "TableTitileAndValue36";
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
            this.PagePrimitive.Report = this;
            this.TableTitileAndValue36.Page = this.PagePrimitive;
            this.TableTitileAndValue36.Parent = this.PagePrimitive;
            this.TextTitleDateFrom.Page = this.PagePrimitive;
            this.TextTitleDateFrom.Parent = this.PagePrimitive;
            this.TextTitleDateTo.Page = this.PagePrimitive;
            this.TextTitleDateTo.Parent = this.PagePrimitive;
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
            this.PagePrimitive.Components.Clear();
            this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TableTitileAndValue36,
                    this.TextTitleDateFrom,
                    this.TextTitleDateTo,
                    this.TextTypeReport,
                    this.TextValueCompany,
                    this.TextValueDate,
                    this.TextValueDateFrom,
                    this.TextValueDateTo});
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.PagePrimitive});
            this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
}

#pragma warning restore 1591
