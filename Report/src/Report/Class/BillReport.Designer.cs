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

namespace Report.Class {
	
	// The rest of the strongly typed bill report: its components, the constructor and InitializeComponent,
	// which builds the bill in its plainest working form (the page, bands, panels and texts that
	// InitializeComponent3 arranges and ClassBillReport fills).
	public partial class BillReport : Stimulsoft.Report.StiReport {
		
		public BillReport() {
			this.InitializeComponent();
		}
		
		public Stimulsoft.Report.Components.StiText Absentday;
		public Stimulsoft.Report.Components.StiText AccountNum;
		public Stimulsoft.Report.Components.StiText Alalhesab;
		public Stimulsoft.Report.Components.StiText aword;
		public Stimulsoft.Report.Components.StiText Backpeyment;
		public Stimulsoft.Report.Components.StiText Ben;
		public Stimulsoft.Report.Components.StiText BillMonth;
		public Stimulsoft.Report.Components.StiText BillNum;
		public Stimulsoft.Report.Components.StiText BPeymant;
		public Stimulsoft.Report.Components.StiText ChildRight;
		public Stimulsoft.Report.Components.StiDataBand DataBand3;
		public Stimulsoft.Report.Components.StiDataBand DataBand4;
		public Stimulsoft.Report.Components.StiText DatePrint;
		public Stimulsoft.Report.Components.StiText Efficency;
		public Stimulsoft.Report.Components.StiText Estehghagi;
		public Stimulsoft.Report.Components.StiText Estelagi;
		public Stimulsoft.Report.Components.StiText Fee;
		public Stimulsoft.Report.Components.StiText Holyday;
		public Stimulsoft.Report.Components.StiText house;
		public Stimulsoft.Report.Components.StiText Insurance;
		public Stimulsoft.Report.Components.StiText KhalesKarkard;
		public Stimulsoft.Report.Components.StiText kharobar;
		public Stimulsoft.Report.Components.StiText Lanch;
		public Stimulsoft.Report.Components.StiText Loan;
		public Stimulsoft.Report.Components.StiText Mission;
		public Stimulsoft.Report.Components.StiText Mosaedeh;
		public Stimulsoft.Report.Components.StiText MrkhasiBedonHghog;
		public Stimulsoft.Report.Components.StiText Nightime;
		public Stimulsoft.Report.Components.StiPage Page1;
		public Stimulsoft.Report.Components.StiBand PageHeaderBand1;
		public Stimulsoft.Report.Components.StiContainer Panel1;
		public Stimulsoft.Report.Components.StiContainer Panel2;
		public Stimulsoft.Report.Components.StiContainer Panel3;
		public Stimulsoft.Report.Components.StiContainer Panel11;
		public Stimulsoft.Report.Components.StiContainer Panel13;
		public Stimulsoft.Report.Components.StiText RegularOvertime;
		public Stimulsoft.Report.Components.StiText SumDducted;
		public Stimulsoft.Report.Components.StiText SumPayment;
		public Stimulsoft.Report.Components.StiText SumPeymentKhales;
		public Stimulsoft.Report.Components.StiText Text2;
		public Stimulsoft.Report.Components.StiText Text4;
		public Stimulsoft.Report.Components.StiText Text6;
		public Stimulsoft.Report.Components.StiText Text11;
		public Stimulsoft.Report.Components.StiText Text12;
		public Stimulsoft.Report.Components.StiText Text13;
		public Stimulsoft.Report.Components.StiText Text14;
		public Stimulsoft.Report.Components.StiText Text15;
		public Stimulsoft.Report.Components.StiText Text16;
		public Stimulsoft.Report.Components.StiText Text17;
		public Stimulsoft.Report.Components.StiText Text28;
		public Stimulsoft.Report.Components.StiText Text29;
		public Stimulsoft.Report.Components.StiText Text35;
		public Stimulsoft.Report.Components.StiText Text42;
		public Stimulsoft.Report.Components.StiText Text43;
		public Stimulsoft.Report.Components.StiText Text44;
		public Stimulsoft.Report.Components.StiText Text45;
		public Stimulsoft.Report.Components.StiText Text46;
		public Stimulsoft.Report.Components.StiText Text47;
		public Stimulsoft.Report.Components.StiText Text48;
		public Stimulsoft.Report.Components.StiText Text49;
		public Stimulsoft.Report.Components.StiText Text50;
		public Stimulsoft.Report.Components.StiText Text51;
		public Stimulsoft.Report.Components.StiText Text52;
		public Stimulsoft.Report.Components.StiText Text53;
		public Stimulsoft.Report.Components.StiText Text54;
		public Stimulsoft.Report.Components.StiText Transportation;
		public Stimulsoft.Report.Components.StiText txtFamily;
		public Stimulsoft.Report.Components.StiText txtNPersonal;
		public Stimulsoft.Report.Components.StiText Years;
		
		private void InitializeComponent() {
			this.ReportName = "BillReport";
			this.ReportAlias = "BillReport";
			this.Absentday = new Stimulsoft.Report.Components.StiText();
			this.Absentday.Name = "Absentday";
			this.AccountNum = new Stimulsoft.Report.Components.StiText();
			this.AccountNum.Name = "AccountNum";
			this.Alalhesab = new Stimulsoft.Report.Components.StiText();
			this.Alalhesab.Name = "Alalhesab";
			this.aword = new Stimulsoft.Report.Components.StiText();
			this.aword.Name = "aword";
			this.Backpeyment = new Stimulsoft.Report.Components.StiText();
			this.Backpeyment.Name = "Backpeyment";
			this.Ben = new Stimulsoft.Report.Components.StiText();
			this.Ben.Name = "Ben";
			this.BillMonth = new Stimulsoft.Report.Components.StiText();
			this.BillMonth.Name = "BillMonth";
			this.BillNum = new Stimulsoft.Report.Components.StiText();
			this.BillNum.Name = "BillNum";
			this.BPeymant = new Stimulsoft.Report.Components.StiText();
			this.BPeymant.Name = "BPeymant";
			this.ChildRight = new Stimulsoft.Report.Components.StiText();
			this.ChildRight.Name = "ChildRight";
			this.DataBand3 = new Stimulsoft.Report.Components.StiDataBand();
			this.DataBand3.Name = "DataBand3";
			this.DataBand4 = new Stimulsoft.Report.Components.StiDataBand();
			this.DataBand4.Name = "DataBand4";
			this.DatePrint = new Stimulsoft.Report.Components.StiText();
			this.DatePrint.Name = "DatePrint";
			this.Efficency = new Stimulsoft.Report.Components.StiText();
			this.Efficency.Name = "Efficency";
			this.Estehghagi = new Stimulsoft.Report.Components.StiText();
			this.Estehghagi.Name = "Estehghagi";
			this.Estelagi = new Stimulsoft.Report.Components.StiText();
			this.Estelagi.Name = "Estelagi";
			this.Fee = new Stimulsoft.Report.Components.StiText();
			this.Fee.Name = "Fee";
			this.Holyday = new Stimulsoft.Report.Components.StiText();
			this.Holyday.Name = "Holyday";
			this.house = new Stimulsoft.Report.Components.StiText();
			this.house.Name = "house";
			this.Insurance = new Stimulsoft.Report.Components.StiText();
			this.Insurance.Name = "Insurance";
			this.KhalesKarkard = new Stimulsoft.Report.Components.StiText();
			this.KhalesKarkard.Name = "KhalesKarkard";
			this.kharobar = new Stimulsoft.Report.Components.StiText();
			this.kharobar.Name = "kharobar";
			this.Lanch = new Stimulsoft.Report.Components.StiText();
			this.Lanch.Name = "Lanch";
			this.Loan = new Stimulsoft.Report.Components.StiText();
			this.Loan.Name = "Loan";
			this.Mission = new Stimulsoft.Report.Components.StiText();
			this.Mission.Name = "Mission";
			this.Mosaedeh = new Stimulsoft.Report.Components.StiText();
			this.Mosaedeh.Name = "Mosaedeh";
			this.MrkhasiBedonHghog = new Stimulsoft.Report.Components.StiText();
			this.MrkhasiBedonHghog.Name = "MrkhasiBedonHghog";
			this.Nightime = new Stimulsoft.Report.Components.StiText();
			this.Nightime.Name = "Nightime";
			this.Page1 = new Stimulsoft.Report.Components.StiPage();
			this.Page1.Name = "Page1";
			this.PageHeaderBand1 = new Stimulsoft.Report.Components.StiBand();
			this.PageHeaderBand1.Name = "PageHeaderBand1";
			this.Panel1 = new Stimulsoft.Report.Components.StiContainer();
			this.Panel1.Name = "Panel1";
			this.Panel2 = new Stimulsoft.Report.Components.StiContainer();
			this.Panel2.Name = "Panel2";
			this.Panel3 = new Stimulsoft.Report.Components.StiContainer();
			this.Panel3.Name = "Panel3";
			this.Panel11 = new Stimulsoft.Report.Components.StiContainer();
			this.Panel11.Name = "Panel11";
			this.Panel13 = new Stimulsoft.Report.Components.StiContainer();
			this.Panel13.Name = "Panel13";
			this.RegularOvertime = new Stimulsoft.Report.Components.StiText();
			this.RegularOvertime.Name = "RegularOvertime";
			this.SumDducted = new Stimulsoft.Report.Components.StiText();
			this.SumDducted.Name = "SumDducted";
			this.SumPayment = new Stimulsoft.Report.Components.StiText();
			this.SumPayment.Name = "SumPayment";
			this.SumPeymentKhales = new Stimulsoft.Report.Components.StiText();
			this.SumPeymentKhales.Name = "SumPeymentKhales";
			this.Text2 = new Stimulsoft.Report.Components.StiText();
			this.Text2.Name = "Text2";
			this.Text4 = new Stimulsoft.Report.Components.StiText();
			this.Text4.Name = "Text4";
			this.Text6 = new Stimulsoft.Report.Components.StiText();
			this.Text6.Name = "Text6";
			this.Text11 = new Stimulsoft.Report.Components.StiText();
			this.Text11.Name = "Text11";
			this.Text12 = new Stimulsoft.Report.Components.StiText();
			this.Text12.Name = "Text12";
			this.Text13 = new Stimulsoft.Report.Components.StiText();
			this.Text13.Name = "Text13";
			this.Text14 = new Stimulsoft.Report.Components.StiText();
			this.Text14.Name = "Text14";
			this.Text15 = new Stimulsoft.Report.Components.StiText();
			this.Text15.Name = "Text15";
			this.Text16 = new Stimulsoft.Report.Components.StiText();
			this.Text16.Name = "Text16";
			this.Text17 = new Stimulsoft.Report.Components.StiText();
			this.Text17.Name = "Text17";
			this.Text28 = new Stimulsoft.Report.Components.StiText();
			this.Text28.Name = "Text28";
			this.Text29 = new Stimulsoft.Report.Components.StiText();
			this.Text29.Name = "Text29";
			this.Text35 = new Stimulsoft.Report.Components.StiText();
			this.Text35.Name = "Text35";
			this.Text42 = new Stimulsoft.Report.Components.StiText();
			this.Text42.Name = "Text42";
			this.Text43 = new Stimulsoft.Report.Components.StiText();
			this.Text43.Name = "Text43";
			this.Text44 = new Stimulsoft.Report.Components.StiText();
			this.Text44.Name = "Text44";
			this.Text45 = new Stimulsoft.Report.Components.StiText();
			this.Text45.Name = "Text45";
			this.Text46 = new Stimulsoft.Report.Components.StiText();
			this.Text46.Name = "Text46";
			this.Text47 = new Stimulsoft.Report.Components.StiText();
			this.Text47.Name = "Text47";
			this.Text48 = new Stimulsoft.Report.Components.StiText();
			this.Text48.Name = "Text48";
			this.Text49 = new Stimulsoft.Report.Components.StiText();
			this.Text49.Name = "Text49";
			this.Text50 = new Stimulsoft.Report.Components.StiText();
			this.Text50.Name = "Text50";
			this.Text51 = new Stimulsoft.Report.Components.StiText();
			this.Text51.Name = "Text51";
			this.Text52 = new Stimulsoft.Report.Components.StiText();
			this.Text52.Name = "Text52";
			this.Text53 = new Stimulsoft.Report.Components.StiText();
			this.Text53.Name = "Text53";
			this.Text54 = new Stimulsoft.Report.Components.StiText();
			this.Text54.Name = "Text54";
			this.Transportation = new Stimulsoft.Report.Components.StiText();
			this.Transportation.Name = "Transportation";
			this.txtFamily = new Stimulsoft.Report.Components.StiText();
			this.txtFamily.Name = "txtFamily";
			this.txtNPersonal = new Stimulsoft.Report.Components.StiText();
			this.txtNPersonal.Name = "txtNPersonal";
			this.Years = new Stimulsoft.Report.Components.StiText();
			this.Years.Name = "Years";
			this.Page1.Report = this;
			this.InitializeComponent3();
			// Texts the bill fills that InitializeComponent3 does not place go on the person band.
			this.DataBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
			this.Absentday,
			this.BPeymant,
			this.Estehghagi,
			this.Estelagi,
			this.Insurance,
			this.Loan,
			this.Mosaedeh,
			this.MrkhasiBedonHghog,
			this.SumDducted,
			this.SumPayment,
			this.SumPeymentKhales});
			this.SetParents(this.Page1);
		}
		
		// Every component gets the page it is on and the container that holds it.
		private void SetParents(Stimulsoft.Report.Components.StiContainer container) {
			foreach (Stimulsoft.Report.Components.StiComponent component in container.Components) {
				component.Page = this.Page1;
				component.Parent = container;
				if (component is Stimulsoft.Report.Components.StiContainer)
					this.SetParents((Stimulsoft.Report.Components.StiContainer)component);
			}
		}
	}
}
