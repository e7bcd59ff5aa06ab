#pragma warning disable 1591

namespace Report.Class {
	
	public partial class BillReport : Stimulsoft.Report.StiReport {
		
		public void InitializeComponent3() {
            this.DataBand3.Components.Clear();
            this.DataBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.house,
            this.Fee,
            this.Efficency,
            this.kharobar,
            this.Ben,
            this.ChildRight,
            this.Backpeyment,
            this.Alalhesab,
            this.Lanch,
            this.Years,
            this.Transportation,
            this.Holyday,
            this.aword,
            this.Text50,
            this.Text51,
            this.Text52,
            this.Text53,
            this.Text54,
            this.Text42,
            this.Text43,
            this.Text44,
            this.Text45,
            this.Text46,
            this.Text47,
            this.Text48,
            this.Text49,
            this.Text11,
            this.Text12,
            this.Text13,
            this.Text14,
            this.Text17,
            this.KhalesKarkard,
            this.RegularOvertime,
            this.Text35,
            this.Nightime,
            this.Mission,
            this.Panel13});
            this.Panel11.Components.Clear();
            this.Panel11.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.DataBand3});
            this.Panel3.Components.Clear();
            this.Panel3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Panel11,
            this.Text6});
            this.DataBand4.Components.Clear();
            this.DataBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.txtFamily,
            this.txtNPersonal,
            this.AccountNum,
            this.BillMonth,
            this.Text2,
            this.Text28,
            this.Text29,
            this.Text4,
            this.Text15,
            this.Text16,
            this.DatePrint,
            this.BillNum,
            this.Panel2,
            this.Panel1,
            this.Panel3});
            this.Page1.Components.Clear();
            this.Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.DataBand4});
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Page1});
		}
	}
}

#pragma warning restore 1591
