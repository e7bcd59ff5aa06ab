/*
 * Edits one saved installment plan. LoadInstalment reads the header and detail rows through
 * GetInstallment, fills the form and binds a running-balance list to grdInstalmentDetail;
 * instalmentPrev keeps the loaded header so later handlers can compare it with what the user
 * types. The user can rebuild the schedule with ShowDetail2, recompute the remaining balance with
 * CalcuteRemainNew, add or edit a prepayment, or edit the receipt of a selected row, which spreads
 * that receipt over the rows from that row onward. Receipt dialogs run modally, and their results
 * are copied into lstReceive, lstReceivePrePayment and the row objects after they close. The
 * static flagDelete is read after each dialog closes and reset to false here.
 */
using DataBase;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Design.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_Installment {
	public partial class ucEditInstallment : UserControl {

		/// <summary>
		/// Shared by every instance because it is static. Each dialog handler copies it into
		/// flagDelete_Local or flagDelete_LocalPrePayment and then sets it back to false, so the
		/// next dialog starts from false.
		/// </summary>
		public static bool flagDelete = false;

		/// <summary>
		/// The rows bound to grdInstalmentDetail. LoadInstalment replaces this list with one built
		/// from the database. ShowDetail2 clears and refills the same instance, so the grid must be
		/// re-bound after that to show the change.
		/// </summary>
		private List<csInstalmentDetail> lstInstallment = new List<csInstalmentDetail>();

		/// <summary>
		/// Receipt lines taken from the last receipt edited through btnEdit_Click_1. When they are
		/// not empty, the existing-prepayment dialog shows them instead of reloading from the
		/// database.
		/// </summary>
		private List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
		/// <summary>
		/// Prepayment receipt lines returned by the prepayment dialogs. A new ucReceive gets them
		/// back when it opens again, so entries survive reopening the dialog.
		/// </summary>
		private List<cslstShowReceive> lstReceivePrePayment = new List<cslstShowReceive>();

		private csInstalment InstallmentHeader = new csInstalment();

		private List<csListCheckDocument> lstSaveCheck;
		private List<csListCheckDocument> lstSaveCheckPrePayment;

		private List<csCodingfloatRefer> lstcsCodingfloatRefer { get; set; }

		/// <summary>
		/// Prepayment total returned by the last prepayment dialog. It is set back to 0 when the
		/// amount is rejected because the remaining balance would go negative.
		/// </summary>
		private decimal PrePayAmount = 0;
		/// <summary>
		/// Compared with the Tag or ContentStringFormat of visitor combo items to preselect a
		/// visitor in the receipt dialogs. A null value matches no numeric Tag.
		/// </summary>
		private int? VisitorID = null;
		private DateTime Daterecive;
		private string DescRecive;

		/// <summary>
		/// Null until the factor dialog returns an installment factor whose CustomerID is above
		/// zero. After that, btnEditFactir_Click_1 opens ucEditFactor from this object instead of
		/// loading the factor by ID.
		/// </summary>
		public csInstalmentFactor Factor;
		private csInstalmentFactor FactorInstallment;

		private bool flagisChange = false;
		private bool isShow = false;

		/// <summary>
		/// Filled by GetInstallmentIDName. LoadInstalment uses it to pick CustomerFrm.CustomerCode
		/// from the customer list.
		/// </summary>
		private int EditCustomerID = 0;
		private string EditCustomerName = "";

		/// <summary>
		/// When true, the constructor hides delete, save and detail, disables factor and prepayment
		/// editing, and fixes the customer combo at index 1.
		/// </summary>
		private bool IsReport = false;

		private GetInstallment LoadOperation = new GetInstallment();
		private RepositoryService reposit = new RepositoryService();

		private Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive Receive;

		private TabControl tbc;
		private TabItem tbcItem;
		/// <summary>
		/// Passed on to ucEditFactor when the factor is opened by ID.
		/// </summary>
		private decimal FishIdFactor = 0;
		/// <summary>
		/// Key of the plan on screen. btnDelete_Click_1 queries the database again with it before
		/// deleting.
		/// </summary>
		private int IntalmentID = 0;

		/// <summary>
		/// Balance computed at load time from the database rows. It is written back into txtRemain
		/// when a prepayment is rejected.
		/// </summary>
		private decimal? Remain = 0;

		/// <summary>
		/// The header exactly as loaded. CalcuteRemainNew, the prepayment and edit handlers and
		/// dtpFirstDate_SelectedDateTimeChanged_1 read it directly, so LoadInstalment must have
		/// filled it before any of them runs.
		/// </summary>
		private Installment instalmentPrev;

		private csLanguageManage Lang = new csLanguageManage();

		/// <summary>
		/// Filled through an out parameter of GetInstallmentIDName.
		/// </summary>
		private decimal? IDDocument = 0;
		/// <summary>
		/// Set to the receipt returned by the edit-receipt dialog. classrecieveinstalment and
		/// recivepayInstallment below take the dialog's other results.
		/// </summary>
		private ReciveClass ReciveNewInstalment = null;
		private ReciveClass classrecieveinstalment = new ReciveClass();
		private RecivePayment recivepayInstallment = new RecivePayment();

		/// <summary>
		/// Public copies of flagDelete. They record that a row receipt (_Local) or the prepayment
		/// (_LocalPrePayment) was deleted in a dialog.
		/// </summary>
		public bool flagDelete_Local = false;
		public bool flagDelete_LocalPrePayment = false;

		/// <summary>
		/// Passed to GetPrintFile when the print buttons are built. LoadInstalment declares its own
		/// local atf, which hides this field there.
		/// </summary>
		private int atf = 127;

		/// <summary>
		/// Constructor used with a receive control. LoadInstalment runs before the receipt lists
		/// and prepayment state are reset, so those always start empty whatever happened during the
		/// load. Report mode then locks the editing controls.
		/// </summary>
		public ucEditInstallment(int _ID, bool _isShow, Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive _receive,bool _IsReport=false) {
			InitializeComponent();
			Receive = _receive;
			isShow = _isShow;
			Factor = null;
			IntalmentID = _ID;
			LoadInstalment(_ID);

			lstReceive = new List<cslstShowReceive>();
			lstSaveCheck = new List<csListCheckDocument>();

			lstReceivePrePayment = new List<cslstShowReceive>();
			lstSaveCheckPrePayment = new List<csListCheckDocument>();

			PrePayAmount = 0;
			VisitorID = null;
			Daterecive = DateTime.Now;
			DescRecive = "";

			cmbRond.IsEnabled = false;
			IsReport = _IsReport;
			if (IsReport)
			{
				btnDelete.Visibility = Visibility.Collapsed;
				btnEditFactir.IsEnabled = false;
				btnPrePayment.IsEnabled = false;
				btnSave.Visibility = Visibility.Collapsed;
				btnShowDetail.Visibility = Visibility.Collapsed;
				cmbCustomer.SelectedIndex = 1;
				cmbCustomer.IsEnabled = false;
				cmbCustomer.UpdateLayout();
			}
		}

		/// <summary>
		/// Loads the plan only. Receive, tbc and the receipt lists keep their field initializers,
		/// so Receive stays null with this constructor.
		/// </summary>
		public ucEditInstallment(int id) {
			InitializeComponent(); LoadInstalment(id);
		}

		/// <summary>
		/// Constructor used when the editor is hosted in a tab. It creates its own ucReceive, and
		/// the tab control, tab item and factor number are kept for later calls.
		/// </summary>
		public ucEditInstallment(int _ID, TabControl _tbc, TabItem _tbcItem, decimal _FishIDFactor = 0) {
			try {
				Receive = new ucReceive();
				tbc = _tbc;
				tbcItem = _tbcItem;
				FishIdFactor = _FishIDFactor;

				InitializeComponent(); Factor = null;
				IntalmentID = _ID;
				LoadInstalment(_ID);

				//تابع زیر برای لود شدن کاربر
				cmbSearchPeopel1.IsDropDownOpen = true;

				cmbSearchPeopel1.IsDropDownOpen = false;
				lstReceive = new List<cslstShowReceive>();
				lstSaveCheck = new List<csListCheckDocument>();
				PrePayAmount = 0;
				VisitorID = null;
				Daterecive = DateTime.Now;
				DescRecive = "";

				// After a load, a plan that already has any paid row gets its count, amount and
				// prepayment locked. If LoadInstalment returned early for lack of access,
				// ItemsSource is null, Any throws, and the catch below handles it.
				if ((grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Any(w => w.idRecive != 0)) {
					txtCount.IsEnabled = false;
					txtAmount.IsEnabled = false;
					btnPrePayment.IsEnabled = false;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Checks access, reads the header and details, fills every field, builds the row list with
		/// carried balances, computes Remain and logs the view. Each step dereferences the previous
		/// result, so an exception part way through leaves the form half filled; the outer catch
		/// handles it.
		/// </summary>
		private void LoadInstalment(int Id) {
			try {
				using (var contaxt = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext) {
					// This local value is used for the access check and again for SaveLog at the
					// end.
					int atf = 377;

					// Without access the method returns before any control, instalmentPrev or
					// lstInstallment is filled.
					if(!ClassSettings.CheckAccessUser(atf, null)) {
						AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,MessageBoxImage.Asterisk); return;
					}

					lstInstallment.Clear();
					var NameCustomer = "";
					int DecOneInst = 0;
					int DecInst = 0;
					List<InstallmentDetail> ln = null;
					// Returns the header and, through out parameters, the customer name, the
					// detail rows (ln), the customer id and the document id.
					Installment instalment = LoadOperation.GetInstallmentIDName(Id, out NameCustomer, out ln, out EditCustomerID, out IDDocument, out DecOneInst, out DecInst);

					// Delete starts enabled only when no detail row carries a receipt id.
					// btnDelete_Click_1 checks this again against the database.
					if (!instalment.InstallmentDetails.Any(w=>w.InstallmentDetail_ReciveID>0)) {
						btnDelete.IsEnabled = true;
					}
					
					EditCustomerName = NameCustomer;
					instalmentPrev = instalment;
					IntalmentID = Id;
					// With the "#.##" format a value of 0 prints as an empty string, and .Value
					// throws if the fish id is null.
					txtFishID.Text = instalment.Installment_FishID.Value.ToString("#.##");
					// A plan tied to a factor takes its customer and total from that factor, so
					// the customer combo is hidden, the total is read-only and factor editing is
					// offered instead.
					if (instalment.Installment_FactorID != null && instalment.Installment_FactorID != 0) {
						cmbCustomer.Visibility = Visibility.Collapsed;
						txtTotalAmount.IsReadOnly = true;
						btnEditFactir.Visibility = Visibility.Visible;
						txbCustomerName.Text = LoadOperation.GetFactorEditAghsat(instalment.Installment_FactorID);

					}
					CustomerFrm.txtSearchCuName.Text = "";
					// The customer must be in lstAllCustomer. Otherwise FirstOrDefault gives null
					// and the next line throws into the catch.
					CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == EditCustomerID).FirstOrDefault();
					CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
					if (CustomerFrmSp1.CustomerCode != null)
						CustomerFrmSp1.lblSEarchPersonDef.Text = CustomerFrmSp1.CustomerCode.Name + " " + CustomerFrmSp1.CustomerCode.Family + " " + CustomerFrmSp1.CustomerCode.Code;
					cmbCustomer.SelectedIndex = 1;
					txbUserName.Text = reposit.GetUser().Where(w => w.Users_ID == instalment.Installment_USID).Select(s => s.Users_UserName).FirstOrDefault();

					// A missing set date is shown as the fixed placeholder 1800/01/01.
					txbDateSet.Text = (instalment.Installment_DateSet ?? new DateTime(1800, 1, 1)).ToString("yyyy/MM/dd - HH:mm");
					txtDescription.Text = instalment.Installment_Description;
					// A plan marked final shows the cleared image and disables the registration
					// group. A failure to load the image is ignored.
					if (instalment.Installment_isFinal == true) {
						try { imgCleared.Source = new BitmapImage(new Uri(@"pack://application:,,,/Design;component/Them/blue-sizeA/image/Tasviyeh.png")); } catch { }
						grpRegister.IsEnabled = false;
					}
					cmbCustomer.SelectedIndex = 1;
					// The "#,##" format groups digits (1250000 gives "1,250,000") and turns 0 into
					// an empty string. Each .Value throws if its field is null.
					txtTotalAmount.Text = instalment.Installment_TotalAmount.Value.ToString("#,##");
					txtProfitPercent.Text = instalment.Installment_ProfitPercent.Value.ToString("#.##");
					txtPrePayment.Text = instalment.Installment_PrePayment.Value.ToString("#,##");
					txtCount.Text = instalment.Installment_Count.Value.ToString("#.##");
					txtAmount.Text = instalment.Installment_Amount.Value.ToString("#,##");
					dtpFirstDate.SelectedDateTime = instalment.Installment_FirstDate;
					// The combo index is also the power of ten used for rounding installment
					// amounts in ShowDetail and ShowDetail2.
					cmbRond.SelectedIndex = instalment.Installment_Rond ?? 0;
					txtNameSpansorOne.Text = instalment.Installment_SpansorName1;
					txtTelSpansorOne.Text = instalment.Installment_SpansorTel1;
					txtAdressSpansorOne.Text = instalment.Installment_SpansorAdress1;
					txtNameSpansorTow.Text = instalment.Installment_SpansorName2;
					txtTelSpansorTow.Text = instalment.Installment_SpansorTel2;
					txtAdressSpansorTow.Text = instalment.Installment_SpansorAdress2;


					if (instalment.Installment_CustomerSpansorId1 != null && instalment.Installment_CustomerSpansorId1 != 0)
						CustomerFrmSp1.TreeDevSelectCustomer(instalment.Installment_CustomerSpansorId1 ?? 0);
					// The lambda captures row, so "row += 1" numbers the rows 1, 2, 3 in the order
					// ln returns them.
					int row = 0;
					// Unbinds the grid before the list is replaced, and the new list is bound
					// again further down.
					UpdateLayoutDataGrid();
					lstInstallment = ln.Select(d => new csInstalmentDetail() {
						Amount = d.InstallmentDetail_Amount ?? 0,
						Date = d.InstallmentDetail_DateInstallment ?? new DateTime(),
						Description = d.InstallmentDetail_Description,
						ReciveAmount = d.InstallmentDetail_ReciveAmount,
						ReciveDate = d.InstallmentDetail_ReciveDate,
						Row = row += 1,
						idRecive = d.InstallmentDetail_ReciveID ?? 0,
						idInstalmentDetail = d.InstallmentDetail_ID,
						VisibleRecive = Visibility.Collapsed,
						Discount = d.InstallmentDetail_Discount,
						LateAmount = d.InstallmentDetail_LateAmount,
						VisibleLate = Visibility.Collapsed
					}).ToList();
					// Once any row is paid the customer cannot be changed: the combo is hidden and
					// the name is shown as text.
					if (lstInstallment.Any(a => a.idRecive != 0)) {
						cmbCustomer.Visibility = Visibility.Collapsed;
						txbCustomerName.Text = NameCustomer;
						EditCustomerName = NameCustomer;
					}
					// Only the last row that has a receipt gets its receipt column made visible.
					var ReciveSelect = lstInstallment.Where(w => w.idRecive != 0).LastOrDefault();
					if (ReciveSelect != null) {
						ReciveSelect.VisibleRecive = Visibility.Visible;
					}
					if (lstInstallment.Any(a => a.idRecive != 0)) {
						dtpFirstDate.IsEnabled = false;
					}
					// Running balance. The first row's net is Amount + LateAmount − Discount. This
					// indexes row 0, so a plan with no detail rows throws here.
					lstInstallment[0].NetAmount = lstInstallment[0].Amount + (lstInstallment[0].LateAmount ?? 0) - (lstInstallment[0].Discount ?? 0);
					// Each later row carries the previous row's shortfall, but only when that row
					// received something. Example: row 1 net 100, received 60, so row 2 gets
					// Remain 40; with Amount 100 and Late 5 its net is 145. If row 1 received
					// nothing, row 2's Remain is 0.
					for (int i = 1; i < lstInstallment.Count; i++) {
						lstInstallment[i].Remain = lstInstallment[i - 1].ReciveAmount > 0 ? lstInstallment[i - 1].NetAmount - lstInstallment[i - 1].ReciveAmount.Value : 0;
						lstInstallment[i].NetAmount = lstInstallment[i].Amount + lstInstallment[i].Remain + (lstInstallment[i].LateAmount ?? 0) - (lstInstallment[i].Discount ?? 0);
					}
					grdInstalmentDetail.ItemsSource = lstInstallment;
					// The net total sums Amount only, without late fees, discounts or carried
					// balances.
					txbNetTotalAmount.Text = lstInstallment.Sum(s => s.Amount).ToString("#,##");
					// Recycled rows are left out of the amount, received and late sums, but the
					// discount is summed over all rows. Example: amounts 300, received 100, late
					// 10, discount 5 gives 205.
					var lstInstall = instalment.InstallmentDetails.Where(w => w.InstallmentDetail_Recycle == false || w.InstallmentDetail_Recycle == null);
					Remain = (lstInstall.Sum(s => s.InstallmentDetail_Amount) - lstInstall.Sum(s => s.InstallmentDetail_ReciveAmount) + lstInstall.Sum(s => s.InstallmentDetail_LateAmount)) - instalment.InstallmentDetails.Sum(s => s.InstallmentDetail_Discount);
					txtRemain.Text = Remain == null ? "0" : Remain.Value.ToString("#,##");

					// With no prepayment receipt linked, the button gets the receive-prepayment
					// caption.
					if (instalment.Installment_idRecivePrePayment == null || instalment.Installment_idRecivePrePayment == 0) {
						btnPrePayment.Content = Lang.ChangLanguage("General.RecivePishPay", "دریافت پیش پرداخت");
					}
					ClassSettings frmSettings = new ClassSettings();
					frmSettings.SaveLog(377, instalment.Installment_ID, instalment.Installment_FishID,
						null, null, null, null);
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Opening and closing the sponsor combo makes it build its content. In view-only mode
		/// every TextBox found in the visual tree becomes read-only.
		/// </summary>
		private void UserControl_Loaded_1(object sender, RoutedEventArgs e) {
			try {

				cmbSearchPeopel1.IsDropDownOpen = true;
				cmbSearchPeopel1.IsDropDownOpen = false;
				// There are no braces, so only the next assignment depends on the condition;
				// closing the combo and selecting index 1 run every time.
				if (CustomerFrmSp1.CustomerCode?.Customer_ID > 0)
					cmbSearchPeopel1.IsDropDownOpen = true;
				cmbSearchPeopel1.IsDropDownOpen = false;
				cmbSearchPeopel1.SelectedIndex = 1;
				if (isShow) {
					foreach (TextBox item in Commodity.FindVisualChildren<TextBox>(this)) {
						item.IsReadOnly = true;
					}
				}
			}
			catch (Exception ex) {
				SharedDLL.ClassExceptions.exeption(ex);
			}
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e) {
			StaticVariable.mainWindows.closeWin(this, true);
		}

		/// <summary>
		/// Text that does not parse as an int is rejected, so typed input is limited to digits. A
		/// lone "-" is also rejected.
		/// </summary>
		private void OnlyNumber_PreviewTextInput(object sender, TextCompositionEventArgs e) {
			int TestN;

			if (!int.TryParse(e.Text, out TestN)) {
				e.Handled = true; return;
			}
		}

		/// <summary>
		/// Rebuilds the schedule, binds it again and shows the difference between the schedule
		/// total and the financed amount. Save is enabled only when that difference is not
		/// negative. Example: total 1,000,000, prepayment 200,000 and schedule sum 840,000 give a
		/// difference of 40,000, so save is enabled.
		/// </summary>
		private void btnShowDetail_Click_1(object sender, RoutedEventArgs e) {
			try {
				ShowDetail2();
				UpdateLayoutDataGrid();
				grdInstalmentDetail.ItemsSource = lstInstallment;
				decimal sum = lstInstallment.Sum(s => s.Amount);
				txbNetTotalAmount.Text = sum.ToString("#,##");
				if (grdInstalmentDetail.Items.Count > 0) {
					decimal PrePay;
					decimal.TryParse(txtPrePayment.Text, out PrePay);

					// decimal.Parse accepts the grouped text, but an empty total throws into the
					// catch.
					decimal additional = sum - (decimal.Parse(txtTotalAmount.Text) - PrePay);
					if (additional >= 0) btnSave.IsEnabled = true;
					txbBenefit.Text = "ما به التفاوت اقساط : " + additional.ToString("#,##");
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
			finally {

			}
		}

		/// <summary>
		/// Adjusts the bound list in place instead of rebuilding it. Unpaid rows get the rounded
		/// amount, rows are added or removed at the end by the difference from the header's stored
		/// count, the rounding remainder goes onto the last row, and the inputs are locked.
		/// </summary>
		private void ShowDetail() {
			try {
				if (CustomerFrm.CustomerCode.Customer_ID == 0 ||
					(cmbCustomer.SelectedIndex < 1 && cmbCustomer.Visibility == Visibility.Visible)
					|| txtCount.Text == "" || txtCount.Text == "0" || txtTotalAmount.Text == "" || dtpFirstDate.SelectedDateTime == null) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فیلدهای دارای علامت * اجباری است"),
						Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				decimal totalAmount = 0;
				decimal PrePayment = 0;
				decimal.TryParse(txtTotalAmount.Text, out totalAmount);
				decimal.TryParse(txtPrePayment.Text, out PrePayment);
				if (totalAmount <= PrePayment) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AmountPishLowerAmountAll", "مبلغ پیش پرداخت باید کمتر از مبلغ کل باشد"),
						Lang.ChangLanguage("Message.AmountPishLowerAmountAll", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}

				decimal Amount;
				decimal.TryParse(txtAmount.Text, out Amount);
				decimal PrePay, ProfitPercent;
				DateTime SDate = dtpFirstDate.SelectedDateTime.Value.Date;

				int Count = 0;
				decimal CountDC=0;
				// The count is parsed as an integer first and otherwise as a decimal rounded to
				// even. "12.6" gives 13 and "12.5" gives 12.
				if (!int.TryParse(txtCount.Text, out Count))
					decimal.TryParse(txtCount.Text, out CountDC);

				int count = 0;
				if (Count != 0)
					count = Count;
				else if (CountDC !=0) {
					count = (int)Math.Round(CountDC);
				}
				
				decimal Amount2 = 0;
				decimal.TryParse(txtAmount.Text, out Amount2);
				decimal Remain = 0;
				decimal.TryParse(txtRemain.Text, out Remain);

				if (decimal.TryParse((txtPrePayment.Text != "" ? txtPrePayment.Text : "0"), out PrePay) &&
					decimal.TryParse(txtTotalAmount.Text, out totalAmount) &&
					decimal.TryParse((txtProfitPercent.Text != "" ? txtProfitPercent.Text : "0"), out ProfitPercent)) {

					var Installment = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;

					List<csInstalmentDetail> lst = new List<csInstalmentDetail>();
					int CountMinus = count - Installment.Count;
					// The difference from the stored header count decides whether rows are added
					// or removed. Example: header 10 and new count 12 add two rows.
					int ttt = count - (instalmentPrev.Installment_Count ?? 0);
					// Rounds to the nearest 10^k, where k is the rounding combo index. Example: k
					// = 3 and Amount 123,456 give 123 × 1000 = 123,000, and Chand keeps the 456
					// removed.
					decimal Amount3 = Math.Round(Amount / (decimal)Math.Pow(10, cmbRond.SelectedIndex)) * (decimal)Math.Pow(10, cmbRond.SelectedIndex);
					decimal Chand = Amount - Amount3;
					foreach (csInstalmentDetail d in Installment) {
						// Rows that already have a receipt keep their amounts.
						if (d.idRecive == 0) {
							d.Amount = Amount3;
							d.NetAmount = Amount3 + d.Remain;
							d.VisibleLate = Visibility.Collapsed;
							d.VisibleRecive = Visibility.Collapsed;
						}
					}
					if (ttt > 0) {
						for (int i = 0; i < ttt; i++) {
							// Added rows are dated in multiples of 30 days from the first date
							// instead of by calendar month.
							Installment.Add(new csInstalmentDetail() { Amount = Amount3, Date = SDate.AddDays(Installment.Count * 30 + (i * 30)),
								NetAmount = Amount3, Row = Installment.Count + i + 1,
								VisibleLate = Visibility.Collapsed, VisibleRecive = Visibility.Collapsed
							});
						}
					}
					else if (ttt < 0) {
						for (int i = 0; i < Math.Abs(ttt); i++) {
							Installment.Remove(Installment[Installment.Count - 1]);
						}
					}

					// The rounding remainder times the number of unpaid rows is added to the last
					// row. Example: Chand 456 with 5 unpaid rows adds 2,280. On an empty list
					// LastOrDefault returns null and this throws into the catch.
					Installment.LastOrDefault().Amount += Installment.Where(w => w.idRecive == 0).ToList().Count * Chand;
					Installment.LastOrDefault().NetAmount += Installment.Where(w => w.idRecive == 0).ToList().Count * Chand;
					UpdateLayoutDataGrid();
					grdInstalmentDetail.ItemsSource = Installment;
					// After the list is applied the inputs are locked so the schedule matches the
					// figures it was built from. Factor editing stays available.
					if (grdInstalmentDetail.Items.Count > 0) btnSave.IsEnabled = true;
					btnShowDetail.IsEnabled = false;
					txtTotalAmount.IsEnabled = false;
					txtProfitPercent.IsEnabled = false;
					btnPrePayment.IsEnabled = false;
					txtCount.IsEnabled = false;
					txtAmount.IsEnabled = false;
					btnEditFactir.IsEnabled = true;
				}
				else {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InformationNotCorrect", "اطلاعات وارد شده صحیح نیست"),
						Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Rebuilds lstInstallment from the text boxes. It validates the inputs, spreads the
		/// financed amount over count months of the Persian calendar, and makes the last row absorb
		/// rounding so the rows add up to amountMortage.
		/// </summary>
		private void ShowDetail2() {
			try {
				if (CustomerFrm.CustomerCode.Customer_ID == 0 ||
					(cmbCustomer.SelectedIndex < 1 && cmbCustomer.Visibility == Visibility.Visible)
					|| txtCount.Text == "" || txtCount.Text == "0" || txtTotalAmount.Text == "" || dtpFirstDate.SelectedDateTime == null) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فیلدهای دارای علامت * اجباری است"),
						Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				decimal totalAmount = 0;
				decimal PrePayment = 0;
				decimal.TryParse(txtTotalAmount.Text, out totalAmount);
				decimal.TryParse(txtPrePayment.Text, out PrePayment);
				if (totalAmount <= PrePayment) {
					AsanMessageBox.csAsanMessageBox.Show("مبلغ پیش پرداخت باید کمتر از مبلغ کل باشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				decimal Amount;
				decimal.TryParse(txtAmount.Text, out Amount);
				// A single installment may not be larger than the total minus the prepayment.
				if (Amount > (totalAmount - PrePayment)) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemainingAmountEachInstallment", "مبلغ هر قسط باید کمتر از مانده باشد"),
						Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}

				decimal PrePay, ProfitPercent;
				DateTime SDate = dtpFirstDate.SelectedDateTime.Value.Date;

				int Count = 0;
				decimal CountDC = 0;
				if (!int.TryParse(txtCount.Text, out Count))
					decimal.TryParse(txtCount.Text, out CountDC);

				int count = 0;
				if (Count != 0)
					count = Count;
				else if (CountDC != 0) {
					count = (int)Math.Round(CountDC);
				}


				decimal Amount2 = 0;
				decimal.TryParse(txtAmount.Text, out Amount2);
				if (decimal.TryParse((txtPrePayment.Text != "" ? txtPrePayment.Text : "0"), out PrePay) &&
					decimal.TryParse(txtTotalAmount.Text, out totalAmount) &&
					decimal.TryParse((txtProfitPercent.Text != "" ? txtProfitPercent.Text : "0"), out ProfitPercent)) {

					lstInstallment.Clear();

					// amountMortage is count × amount, but it falls back to the plain financed
					// amount when it is smaller or when the profit percent is 0. Example:
					// 1,000,000 − 200,000 = 800,000; with count 10 and amount 84,000 it stays
					// 840,000 if profit is above 0 and becomes 800,000 if profit is 0.
					decimal amount = totalAmount - PrePay;
					decimal amountMortage = count * Amount2;
					if (amountMortage < amount || ProfitPercent==0)
						amountMortage = amount;
					int row = 0;
					decimal Amount3 = Math.Round(Amount2 / (decimal)Math.Pow(10, cmbRond.SelectedIndex)) * (decimal)Math.Pow(10, cmbRond.SelectedIndex);
					decimal Chand = Amount2 - Amount3;
					decimal chand = 0;
					// For a fractional count this adds the part lost to rounding. Example: CountDC
					// 10.4 with amount 84,000 gives 873,600 − 840,000 = 33,600. For an integer
					// count CountDC stays 0, so chand is 0.
					if (CountDC != 0) {
						chand += (CountDC * Amount2) - (count * Amount2);
					}
					// Row i is dated i Persian calendar months after the first date, so the first
					// row falls on the chosen date itself.
					PersianCalendar persianCalendar = new PersianCalendar();
					var dayOfMonth = persianCalendar.GetDayOfMonth(dtpFirstDate.SelectedDateTime.Value);
					for (int i = 0; i < count; i++) {
						var date = persianCalendar.AddMonths(dtpFirstDate.SelectedDateTime.Value.Date, i);
						// The last row becomes amountMortage minus the sum of the earlier rows, so
						// the schedule always totals amountMortage. Example: k = 4, amount 84,000
						// and count 10 give nine rows of 80,000 and a last row of 840,000 −
						// 720,000 = 120,000. A count that rounds to 0, such as "0.3", leaves the
						// list empty.
						if (i == count - 1) {
							Amount3 = Amount3 + (count * Chand) + chand;
							decimal sumOfAmount = amountMortage - (lstInstallment.Sum(p => p.Amount) + Amount3);

							Amount3 += sumOfAmount;
						}
						lstInstallment.Add(new csInstalmentDetail() { Amount = Amount3, Row = ++row, Date = date, VisibleRecive = Visibility.Hidden });
					}
				}
				else {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InformationNotCorrect", "اطلاعات وارد شده صحیح نیست"),
						Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
			// Runs after a successful build or after a caught exception. The validation returns
			// above skip it.
			btnSave.Focus();
		}

		/// <summary>
		/// Switching schedule type sets the first date a week from today and clears amount and
		/// count so they get recomputed. The unchecked handler below uses 30 days.
		/// </summary>
		private void rdbWeek_Checked_1(object sender, RoutedEventArgs e) {
			dtpFirstDate.SelectedDateTime = DateTime.Now.AddDays(7);
			txtAmount.Text = "";
			txtCount.Text = "";
		}

		private void Focus_KeyDown_1(object sender, KeyEventArgs e) {
		}

		private void grdRegister_KeyUp_1(object sender, KeyEventArgs e) {
		}

		/// <summary>
		/// Needs a selected customer. If a prepayment receipt already exists it is edited in
		/// ucEditRecive; otherwise a new one is taken with ucReceive. In both cases a prepayment
		/// that would push the remaining balance below zero is rejected, and the loaded prepayment
		/// and Remain are restored.
		/// </summary>
		private void btnPrePayment_Click_1(object sender, RoutedEventArgs e) {
			try {
				if (CustomerFrm.CustomerCode.Customer_ID == 0) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص را انتخاب نمایید"),
						Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				Window win = new Window();
				win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				if (instalmentPrev.Installment_idRecivePrePayment != null && instalmentPrev.Installment_idRecivePrePayment != 0) {
					var rePay = LoadOperation.GetRecievePayment(instalmentPrev.Installment_idRecivePrePayment);
					// Any accounting document of the prepayment receipt with a status above zero
					// blocks editing. Statuses 1 and 2 each show their own message, and any other
					// positive status returns without a message.
					var listHeader = LoadOperation.GetAccountingHeaderBYRecive(rePay?.RecivePayment_ID ?? 0, rePay.RecivePayment_ReferID ?? 0);
					foreach (var item in listHeader) {
						if (item.AccountingDocument_DefinateStatus > 0) {
							if (item.AccountingDocument_DefinateStatus == 1)
								AsanMessageBox.csAsanMessageBox.Show("سند  دایم شده و قابل ویرایش نیست ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
							else if (item.AccountingDocument_DefinateStatus == 2)
								AsanMessageBox.csAsanMessageBox.Show("سند  قطعی شده و قابل ویرایش نیست ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
							return;
						}
					}
					// Opens the saved prepayment receipt with mode argument 0; btnEdit_Click_1
					// passes 1 for row receipts.
					ucEditRecive cs = new ucEditRecive(instalmentPrev.Installment_idRecivePrePayment ?? 0, rePay.RecivePayment_FishID ?? 0, 0,Receive);///ویرایش دریافت
					// Hides navigation, printing, search and general delete so only editing or
					// deleting the prepayment is left in the dialog.
					cs.cmbPersonName.Visibility = Visibility.Collapsed;
					var person = CustomerFrm.CustomerCode;
					cs.txbCustomerName.Text = person.Name + " " + person.Family + " " + Lang.ChangLanguage("General.Code", "کد") + " : " + person.Code;
					cs.btnDelete.Visibility = Visibility.Collapsed;
					cs.btnSaveToClose.Visibility = Visibility.Collapsed;
					cs.btnSaveToNext.Visibility = Visibility.Collapsed;
					cs.splbtnEditPrint.Visibility = Visibility.Collapsed;
					cs.btnDeletePrepayment.Visibility = Visibility.Visible;
					cs.btnEditPrepayment.Visibility = Visibility.Visible;
					cs.btnEditPrepayment.IsEnabled = cs.btnDeletePrepayment.IsEnabled = true;
					cs.btnSearch.Visibility = Visibility.Collapsed;
					cs.btnDiscount.Visibility = Visibility.Hidden;
					cs.cmbVisitorName.SelectedIndex = 0;
					cs.splbtnEditPrint.Visibility = Visibility.Collapsed;
					cs.splbtnPrint.Visibility = Visibility.Collapsed;
					// Selects the visitor whose numeric Tag equals VisitorID. When VisitorID is
					// null the comparison is false for every item, so index 0 stays selected.
					foreach (var item in cs.cmbVisitorName.Items) {
						int vaccc;
						if ((item as ComboBoxItem).Tag != null && int.TryParse((item as ComboBoxItem).Tag.ToString(), out vaccc)
							&& Convert.ToInt32((item as ComboBoxItem).Tag) == VisitorID) {
							cs.cmbVisitorName.SelectedItem = item;
							break;
						}
					}
					// Receipt lines held from an earlier edit are shown instead of the saved
					// receipt, so unsaved changes are not lost.
					if (lstReceive.Count > 0) {
						cs.grdShow.ItemsSource = null;
						cs.grdShow.ItemsSource = lstReceive;
						cs.dtpDate.SelectedDateTime = Daterecive;
						cs.btnDocument.IsEnabled = cs.btnCash.IsEnabled = cs.btnBankPay.IsEnabled = true;
					}
					else
						cs.LoadRecive(rePay.RecivePayment_FishID ?? 0, (rePay.RecivePayment_ID), true, false);


					cs.btnSearchCustomer.Visibility = Visibility.Collapsed;
					win.Content = cs;
					win.FontFamily = FontFamily;
					win.FontSize = FontSize;
					// ShowDialog blocks, so the results read below are the state of the dialog
					// after it closed.
					win.ShowDialog();
					PrePayAmount = cs._PrePayAmount;
					lstReceivePrePayment = cs._lstReceive;
					lstSaveCheckPrePayment = cs._lstSaveCheck;
					if (PrePayAmount > 0) {
						txtPrePayment.Text = PrePayAmount.ToString("#,##");
						// The prepayment is checked against the new remaining balance, and a
						// negative result rolls back every prepayment change made in this dialog.
						decimal remain1 = CalcuteRemainNew();
						txtRemain.Text = remain1.ToString("#,##");
						if (remain1 < 0) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExceedsAmountAdvancePayment", "مبلغ پیش پرداخت بیشتر از حد مجاز است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
							lstReceivePrePayment.Clear();
							lstSaveCheckPrePayment.Clear();
							PrePayAmount = 0;
							txtPrePayment.Text = instalmentPrev.Installment_PrePayment == null ? "0" : instalmentPrev.Installment_PrePayment.Value.ToString("#,##");
							txtRemain.Text = Remain == null ? "0" : Remain.Value.ToString("#,##");
							return;
						}
					}
					// A prepayment deleted in the dialog shows 0 here and the remainder is
					// recomputed. The flag is copied to the instance and cleared, and the button
					// is disabled.
					if (flagDelete) {
						txtPrePayment.Text = "0";
						txtRemain.Text = CalcuteRemainNew().ToString("#,##");
						flagDelete_LocalPrePayment = flagDelete;
						flagDelete = false;
						btnPrePayment.IsEnabled = false;
					}
				}
				else {
					// Used when no prepayment receipt is linked yet; the dialog gets the window
					// and mode 1.
					ucReceive cs = new ucReceive(win, 1);//new پیش پرداخت
					// Receipt lines held over from an earlier dialog are reloaded when there
					// is at least one of them.
					if (lstReceivePrePayment != null && lstReceivePrePayment.Count() > 0) {
						cs.lstReceive = lstReceivePrePayment;
						cs.lstSaveCheck = lstSaveCheckPrePayment;
						cs.AddDocumnetToListView();
					}
					cs.btnSaveToNext.Visibility = Visibility.Collapsed;
					cs.cmbPersonName.Visibility = Visibility.Collapsed;
					cs.btnSearchCustomer.Visibility = Visibility.Collapsed;
					cs.splbtnPrint.Visibility = Visibility.Collapsed;
					foreach (var item in cs.cmbVisitorName.Items) {
						int vaccc;
						if ((item as ComboBoxItem).ContentStringFormat != null && int.TryParse((item as ComboBoxItem).Tag.ToString(), out vaccc)
							&& (item as ComboBoxItem).ContentStringFormat.ToString() == VisitorID.ToString()) {
							cs.cmbVisitorName.SelectedItem = item;
							break;
						}
					}
					cs.txbCustomer.Text = CustomerFrm.lblSEarchPersonDef.Text;
					cs.txbCustomer.Tag = CustomerFrm.CustomerCode.Customer_ID;

					win.Content = cs;
					win.ShowDialog();
					// The dialog's lines and its parsed sum become the new prepayment state; the
					// old PrePayAmount is written into the dialog's sum box before being replaced.
					lstReceivePrePayment = cs.lstReceive;
					lstSaveCheckPrePayment = cs.lstSaveCheck;
					decimal PrePayment;
					decimal.TryParse(cs.txbSum.Text, out PrePayment);
					var backup = PrePayment;
					cs.txbSum.Text = PrePayAmount.ToString("#,##");
					PrePayAmount = backup;
					cs.grdShow.ItemsSource = lstReceivePrePayment;
					cs.dtpDate.SelectedDateTime = Daterecive;
					cs.txtDescription.Text = DescRecive;
					cs.btnCancel.Content = Lang.ChangLanguage("Message.RemovePrepayment", "حذف پیش پرداخت");

					if (PrePayAmount > 0) {
						txtPrePayment.Text = PrePayAmount.ToString("#,##");
						decimal remain2 = CalcuteRemainNew();
						txtRemain.Text = remain2.ToString("#,##");
						if (remain2 < 0) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExceedsAmountAdvancePayment", "مبلغ پیش پرداخت بیشتر از حد مجاز است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
							lstReceivePrePayment.Clear();
							lstSaveCheckPrePayment.Clear();
							PrePayAmount = 0;
							txtPrePayment.Text = instalmentPrev.Installment_PrePayment == null ? "0" : instalmentPrev.Installment_PrePayment.Value.ToString("#,##");
							txtRemain.Text = Remain == null ? "0" : Remain.Value.ToString("#,##");
							return;
						}
					}
					// After a new prepayment, save stays off until the schedule is rebuilt.
					btnSave.IsEnabled = false;
				}

				// Count and amount are cleared on every path that reaches here, so they must be
				// entered again for the new prepayment.
				txtAmount.Text = "";
				txtCount.Text = "";
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Edits the receipt of the selected row and then spreads that receipt's total over the
		/// rows from that row's date onward. A fully settled plan cannot be edited, and a plan that
		/// is not final needs save enabled (a fresh schedule) first.
		/// </summary>
		private void btnEdit_Click_1(object sender, RoutedEventArgs e) {
			try {
				if (instalmentPrev.Installment_TasvieKamel == true) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Installment_isFinal_notAllow_toEdit",
						"به دلیل این که تسویه کامل انجام شده ،قابل ویرایش نیست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				if (btnSave.IsEnabled == false && instalmentPrev.Installment_isFinal != true) {
					AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickDetailsButton",
						"لطفاً ابتدا کلید نمایش جزئیات را بزنید تا لیست به روز شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				Window win = new Window();
				win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				if (grdInstalmentDetail.SelectedItem != null) {
					csInstalmentDetail reciveSelect = (this.grdInstalmentDetail.SelectedItem as csInstalmentDetail);
					var recive = LoadOperation.GetRecievePayment(reciveSelect.idRecive);
					// The finalization check below reads the accounting documents of the plan's
					// prepayment receipt, and only when one is linked.
					var rePay = LoadOperation.GetRecievePayment(instalmentPrev.Installment_idRecivePrePayment);
					if (rePay!=null) {
						var listHeader = LoadOperation.GetAccountingHeaderBYRecive(rePay?.RecivePayment_ID ?? 0, rePay.RecivePayment_ReferID ?? 0);
						foreach (var item in listHeader) {

							if (item.AccountingDocument_DefinateStatus > 0) {
								if (item.AccountingDocument_DefinateStatus == 1)
									AsanMessageBox.csAsanMessageBox.Show("سند  دایم شده و قابل ویرایش نیست ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
								else if (item.AccountingDocument_DefinateStatus == 2)
									AsanMessageBox.csAsanMessageBox.Show("سند  قطعی شده و قابل ویرایش نیست ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
								return;
							}
						}
					}

					// Opens the selected row's receipt with mode argument 1. The fish id is 0 when
					// no saved receipt is found.
					ucEditRecive cs = new ucEditRecive(reciveSelect.idRecive, (recive != null ? (recive.RecivePayment_FishID ?? 0) : 0), 1, Receive);
					cs.cmbPersonName.Visibility = Visibility.Collapsed;
					var person = CustomerFrm.CustomerCode;
					cs.txbCustomerName.Text = person.Name + " " + person.Family + " " + Lang.ChangLanguage("General.Code", "کد") + " " + person.Code;
					cs.btnDelete.Visibility = Visibility.Collapsed;
					cs.btnSaveToClose.Visibility = Visibility.Collapsed;
					cs.btnSaveToNext.Visibility = Visibility.Collapsed;
					cs.splbtnEditPrint.Visibility = Visibility.Collapsed;
					cs.btnDeletePrepayment.Visibility = Visibility.Visible;
					cs.btnEditPrepayment.Visibility = Visibility.Visible;
					cs.btnSearch.Visibility = Visibility.Collapsed;
					cs.btnEditPrepayment.IsEnabled = cs.btnDeletePrepayment.IsEnabled = true;
					cs.cmbVisitorName.SelectedIndex = 0;
					// A row that already holds an in-memory receipt from an earlier edit gets that
					// receipt's visitor, checks, date and lines put into the dialog. Otherwise the
					// saved receipt is loaded, and without either the method returns without
					// opening anything.
					if ((this.grdInstalmentDetail.SelectedItem as csInstalmentDetail).Recive != null) {
						foreach (var item in cs.cmbVisitorName.Items) {
							int vac;
							if ((item as ComboBoxItem).Tag != null && int.TryParse((item as ComboBoxItem).Tag.ToString(), out vac)
								&& Convert.ToInt32((item as ComboBoxItem).Tag) == reciveSelect.Recive.VisitorID) {
								cs.cmbVisitorName.SelectedItem = item;
								break;
							}
						}
						// The check list goes onto the shared Receive control, not onto cs. With
						// the one-argument constructor Receive is null here.
						Receive.lstSaveCheck = reciveSelect.Recive.lstSaveCheck;
						cs.dtpDate.SelectedDateTime = reciveSelect.Recive.Daterecive;
						cs.grdShow.ItemsSource = null;
						cs.grdShow.ItemsSource = reciveSelect.Recive.lstReceive;
					}
					else if (recive != null)
						cs.LoadRecive(recive.RecivePayment_FishID ?? 0, recive.RecivePayment_ID, true, true);
					else return;

					win.Content = cs;

					win.ShowDialog();

					// Nothing in the grid changes unless the dialog reports a change.
					if (!cs.isChanged_for_Installment) return;

					#region add to list

					recivepayInstallment = cs.recivepayInstall;
					classrecieveinstalment = cs.classrecieve;
					Daterecive = cs?.dtpDate.SelectedDateTime ?? DateTime.Now;
					ReciveClass reciveFull = classrecieveinstalment;
					if (reciveFull != null) {
						// A receipt deleted in the dialog is treated as a total of 0, so the loop
						// below clears the rows tied to it.
						if(flagDelete) {
							reciveFull.TotlalAmount = 0;
							flagDelete_Local = flagDelete;
							flagDelete = false;
							btnPrePayment.IsEnabled = false;
						}
						lstReceive = reciveFull.lstReceive;
						lstSaveCheck = reciveFull.lstSaveCheck;
						ReciveNewInstalment = reciveFull;

						var AmountDetailRecive = reciveFull.TotlalAmount - ((this.grdInstalmentDetail.SelectedItem as csInstalmentDetail).ReciveAmount ?? 0);
						// The first row carrying this receipt's id sets the start date. Every row
						// dated on or after it is paid again from the receipt total.
						var FirstRecive = (this.grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>)
							.Where(w => w.idRecive == reciveSelect.idRecive).FirstOrDefault();
						List<csInstalmentDetail> lstTmpDetailFullEdit = (this.grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>)
							.Where(w => w.Date >= FirstRecive.Date).ToList();
						var TmpTotlalAmountRecive = reciveFull.TotlalAmount;
						// A row whose net fits in what is left is fully paid. A row larger than
						// what is left gets the rest and its shortfall is carried to the next row.
						// With nothing left, a row tied to this receipt is cleared. Example: total
						// 250 over nets of 100, 100, 100 pays 100, then 100, then 50, and a fourth
						// row gets Remain 50.
						for (int i = 0; i < lstTmpDetailFullEdit.Count; i++) {

							if (TmpTotlalAmountRecive > 0) {
								if (lstTmpDetailFullEdit[i].NetAmount <= TmpTotlalAmountRecive) {
									lstTmpDetailFullEdit[i].Description = reciveFull.DescRecive;
									lstTmpDetailFullEdit[i].Discount = 0;
									// A fully paid row has its discount reset before its net is
									// recomputed with its carried Remain, and it is marked
									// received for exactly that net.
									lstTmpDetailFullEdit[i].NetAmount = lstTmpDetailFullEdit[i].Amount + (lstTmpDetailFullEdit[i].LateAmount ?? 0) - (lstTmpDetailFullEdit[i].Discount ?? 0) + lstTmpDetailFullEdit[i].Remain;
									lstTmpDetailFullEdit[i].ReciveAmount = lstTmpDetailFullEdit[i].NetAmount;
									lstTmpDetailFullEdit[i].ReciveDate = reciveFull.Daterecive;
									lstTmpDetailFullEdit[i].idRecive = reciveSelect.idRecive;
									if (i < lstTmpDetailFullEdit.Count - 1) {
										// The following row's carried balance is cleared because
										// this row leaves no shortfall.
										lstTmpDetailFullEdit[i + 1].NetAmount = lstTmpDetailFullEdit[i + 1].Amount + (lstTmpDetailFullEdit[i + 1].LateAmount ?? 0) - (lstTmpDetailFullEdit[i + 1].Discount ?? 0);
										lstTmpDetailFullEdit[i + 1].Remain = 0;
									}
									lstTmpDetailFullEdit[i].ReciveType = 2;
									lstTmpDetailFullEdit[i].Recive = reciveFull;

									TmpTotlalAmountRecive -= lstTmpDetailFullEdit[i].NetAmount;

								}
								else if (lstTmpDetailFullEdit[i].NetAmount > TmpTotlalAmountRecive) {
									lstTmpDetailFullEdit[i].Description = reciveFull.DescRecive;
									// A partial payment takes as its discount the sum of the
									// receipt lines whose Refer is 7.
									lstTmpDetailFullEdit[i].Discount = lstReceive.Where(w => w.Refer == 7).Sum(s => s.Price);
									lstTmpDetailFullEdit[i].NetAmount = lstTmpDetailFullEdit[i].Amount + (lstTmpDetailFullEdit[i].LateAmount ?? 0) - (lstTmpDetailFullEdit[i].Discount ?? 0) + lstTmpDetailFullEdit[i].Remain;
									lstTmpDetailFullEdit[i].ReciveAmount = TmpTotlalAmountRecive;
									if (i < lstTmpDetailFullEdit.Count - 1) {
										lstTmpDetailFullEdit[i + 1].idRecive = reciveSelect.idRecive;
										// Shortfall carried forward: this row's net minus what was
										// paid on it. The next row is tagged with the same receipt
										// id so a later edit of this receipt covers it too.
										lstTmpDetailFullEdit[i + 1].Remain = lstTmpDetailFullEdit[i].NetAmount - TmpTotlalAmountRecive;
										lstTmpDetailFullEdit[i + 1].NetAmount = lstTmpDetailFullEdit[i + 1].Amount + (lstTmpDetailFullEdit[i + 1].LateAmount ?? 0) - (lstTmpDetailFullEdit[i + 1].Discount ?? 0) + lstTmpDetailFullEdit[i + 1].Remain;
									}
									lstTmpDetailFullEdit[i].Recive = reciveFull;
									lstTmpDetailFullEdit[i].ReciveDate = reciveFull.Daterecive;
									lstTmpDetailFullEdit[i].ReciveType = 2;
									lstTmpDetailFullEdit[i].idRecive = reciveSelect.idRecive;
									TmpTotlalAmountRecive = 0;
								}
							}
							else if (lstTmpDetailFullEdit[i].idRecive == reciveSelect.idRecive) {
								lstTmpDetailFullEdit[i].Recive = reciveFull;
								lstTmpDetailFullEdit[i].ReciveAmount = 0;
								lstTmpDetailFullEdit[i].ReciveDate = null;
								lstTmpDetailFullEdit[i].ReciveType = -1;
								lstTmpDetailFullEdit[i].LateAmount = null;
								lstTmpDetailFullEdit[i].Discount = 0;
								lstTmpDetailFullEdit[i].idRecive = reciveSelect.idRecive;
								// Clearing unpays the row and resets its late fee and discount, so
								// its net drops back to Amount + Remain.
								lstTmpDetailFullEdit[i].NetAmount = lstTmpDetailFullEdit[i].Amount + lstTmpDetailFullEdit[i].Remain;
								if (i < lstTmpDetailFullEdit.Count - 1) {
									lstTmpDetailFullEdit[i + 1].Remain = 0;
									lstTmpDetailFullEdit[i + 1].ReciveAmount = 0;
									lstTmpDetailFullEdit[i + 1].NetAmount = lstTmpDetailFullEdit[i + 1].Amount;
									lstTmpDetailFullEdit[i + 1].ReciveDate = null;
								}
							}
						}
						// If the last row is only partly paid, a row with Amount 0 is added 30
						// days later whose net and Remain equal the shortfall. Example: last net
						// 100 and received 50 add a row of 50. CopyList is the same list instance
						// as Lst, so Lst grows too.
						var Lst = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
						if (Lst[grdInstalmentDetail.Items.Count - 1].ReciveAmount != 0 &&
							(Lst[grdInstalmentDetail.Items.Count - 1].NetAmount > Lst[grdInstalmentDetail.Items.Count - 1].ReciveAmount)) {
							var DateDetailNew = Lst[grdInstalmentDetail.Items.Count - 1].Date.AddDays(30);
							List<csInstalmentDetail> CopyList = Lst;
							CopyList.Add(new csInstalmentDetail() {
								Amount = 0,
								Date = DateDetailNew,
								Description = Lang.ChangLanguage("Message.ForRemainingInstallments", "بابت باقیمانده اقساط"),
								NetAmount = Lst[grdInstalmentDetail.Items.Count - 1].NetAmount - (Lst[grdInstalmentDetail.Items.Count - 1].ReciveAmount ?? 0),
								Remain = Lst[grdInstalmentDetail.Items.Count - 1].NetAmount - (Lst[grdInstalmentDetail.Items.Count - 1].ReciveAmount ?? 0),
								Row = grdInstalmentDetail.Items.Count + 1,
								ReciveType = 1,
								idRecive = reciveSelect.idRecive
							});
							UpdateLayoutDataGrid();
							grdInstalmentDetail.ItemsSource = Lst;
						}
						// Rows left with a received amount of 0 but still tagged with a receipt id
						// are untagged, and their discount and late fee are reset. A null
						// ReciveAmount is not equal to 0, so those rows keep their id.
						foreach (var item in grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>) {
							if (item.ReciveAmount == 0 && item.idRecive != 0) {
								item.idRecive = 0;
								item.Discount = 0;
								item.LateAmount = 0;
							}
						}
						// The bound list has no change notification, so the grid is refreshed to
						// show the edited row objects.
						grdInstalmentDetail.Items.Refresh();

						grdInstalmentDetail.Items.Refresh();
					}
				}
				#endregion

			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void rdbWeek_Unchecked_1(object sender, RoutedEventArgs e) {
			dtpFirstDate.SelectedDateTime = DateTime.Now.AddDays(30);
			txtCount.Text = "";
			txtAmount.Text = "";
		}

		/// <summary>
		/// Recomputes the amount on every key except Enter and Escape, and only when the form is
		/// editable.
		/// </summary>
		private void txtCount_KeyUp_1(object sender, KeyEventArgs e) {
			try {
				if (e.Key != Key.Return && e.Key != Key.Escape)
					if (!isShow)
						CalcuteAmount();
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Recomputes the remainder and divides it by the number of installments not yet paid.
		/// Example: remainder 900,000, count 12 and 3 paid rows give 100,000. If the count is not
		/// above the paid rows, the amount is cleared.
		/// </summary>
		private void CalcuteAmount() {
			try {
				btnSave.IsEnabled = false;
				decimal ExtendCalc;
				int ProsCalc;
				decimal PrePay, ProfitPercent;
				decimal.TryParse(txtPrePayment.Text, out PrePay);
				decimal.TryParse(txtProfitPercent.Text, out ProfitPercent);
				// The remainder is written without group separators so it parses back below; this
				// call also writes txtAmount, which the code below replaces.
				txtRemain.Text = CalcuteRemainNew().ToString();
				if (txtRemain.Text != "" && decimal.TryParse(txtRemain.Text, out ExtendCalc) &&
					txtCount.Text != "" && txtCount.Text != "0" && int.TryParse(txtCount.Text, out ProsCalc)) {
					var Installment = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
					var Installment2 = Installment.Where(w => w.idRecive != 0).ToList();
					if (ProsCalc > Installment2.Count) {
						int count = ProsCalc - Installment2.Count;
						txtAmount.Text = (ExtendCalc / count).ToString("#,##");
					}
					else {
						txtAmount.Text = "";
						return;
					}
				}
				else
					txtAmount.Text = "";
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Disables save and clears the count unless total, remainder and amount are all filled and
		/// the amount is not 0. In that case the count is left as it is.
		/// </summary>
		private void txtTotalAmount_KeyUp(object sender, KeyEventArgs e) {
			try {
				btnSave.IsEnabled = false;
				decimal ExtendCalc, Result, PrePay, ProfitPercent;
				decimal.TryParse(txtPrePayment.Text, out PrePay);
				decimal.TryParse(txtProfitPercent.Text, out ProfitPercent);
				if (txtTotalAmount.Text != "" && decimal.TryParse(txtRemain.Text, out Result) &&
					txtAmount.Text != "" && txtAmount.Text != "0" && decimal.TryParse(txtAmount.Text, out ExtendCalc) && ExtendCalc != 0) {
					var Installment = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
					var Installment2 = Installment.Where(w => w.idRecive != 0).ToList();
				}
				else
					txtCount.Text = "";
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Resets the row-receipt state when the control unloads. The prepayment lists are left as
		/// they are.
		/// </summary>
		private void UserControl_Unloaded_1(object sender, RoutedEventArgs e) {
			lstReceive?.Clear(); lstSaveCheck?.Clear(); PrePayAmount = 0; VisitorID = null; Daterecive = DateTime.Now; DescRecive = "";
		}

		/// <summary>
		/// A changed total invalidates the schedule, so the remainder is recomputed, amount and
		/// count are cleared and save is disabled.
		/// </summary>
		private void txtTotalAmount_LostFocus_1(object sender, RoutedEventArgs e) {
			if (!isShow) {
				txtRemain.Text = CalcuteRemainNew().ToString("#,##");
				txtAmount.Text = "";
				txtCount.Text = "";
				btnSave.IsEnabled = false;
			}
		}

		/// <summary>
		/// Clears amount and count, then makes the profit percent parse in the current culture by
		/// replacing ".", "/" and "," with the culture's decimal separator; for example "2/5"
		/// becomes "2.5" when the separator is ".". Text that still fails shows an error and is
		/// cleared. The remainder is recomputed only when the text was empty or parsed at once.
		/// </summary>
		private void txtProfitPercent_LostFocus_1(object sender, RoutedEventArgs e) {
			try {
				if (!isShow) {
					txtAmount.Text = "";
					txtCount.Text = "";
					btnSave.IsEnabled = false;
					decimal d;


					if ((txtProfitPercent.Text != "") && (!(decimal.TryParse(txtProfitPercent.Text, out d)))) {
						string decimalPoint =
							CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
						if (txtProfitPercent.Text.Contains(".")) txtProfitPercent.Text = txtProfitPercent.Text.Replace(".", decimalPoint);
						if (txtProfitPercent.Text.Contains("/")) txtProfitPercent.Text = txtProfitPercent.Text.Replace("/", decimalPoint);
						if (txtProfitPercent.Text.Contains(",")) txtProfitPercent.Text = txtProfitPercent.Text.Replace(",", decimalPoint);
						if (!decimal.TryParse(txtProfitPercent.Text, out d)) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ContentIsNotCorrect",
								"درصد وارد شده صحیح نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
							txtProfitPercent.Text = "";
						}
					}
					else {
						txtRemain.Text = CalcuteRemainNew().ToString("#,##");
					}
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Moving the first date away from the stored one disables save until the schedule is
		/// rebuilt.
		/// </summary>
		private void dtpFirstDate_SelectedDateTimeChanged_1(object sender, RoutedPropertyChangedEventArgs<DateTime?> e) {
			if (dtpFirstDate.SelectedDateTime != null && instalmentPrev.Installment_FirstDate != dtpFirstDate.SelectedDateTime.Value.Date)
				btnSave.IsEnabled = false;
		}

		/// <summary>
		/// The balance is the total minus what paid rows received minus the prepayment; for example
		/// 1,000,000 − 300,000 − 100,000 = 600,000. With a count entered, CalcuteInstalment gives
		/// the per-installment fee (written to txtAmount) and the total that is returned. Without a
		/// count, or on an exception, the result is 0.
		/// </summary>
		private decimal CalcuteRemainNew() {
			decimal AmountTmp = 0;
			try {

				decimal TotalAmount = 0, PrePayment = 0;
				decimal.TryParse(txtTotalAmount.Text, out TotalAmount);
				decimal.TryParse(txtPrePayment.Text, out PrePayment);

				decimal ProfitPercent = 0;
				decimal.TryParse(txtProfitPercent.Text, out ProfitPercent);
				decimal e = TotalAmount - (instalmentPrev.Installment_TotalAmount ?? 0);
				decimal AmountPrePay = PrePayment - (instalmentPrev.Installment_PrePayment ?? 0);
				decimal ProfitPercent2 = ProfitPercent - (instalmentPrev.Installment_ProfitPercent ?? 0);
				decimal Count = 0;
				// The count is parsed as a decimal and then cast to int, which truncates, so
				// "12.7" is used as 12.
				decimal.TryParse(txtCount.Text, out Count);
				decimal countInstallment = 0;
				decimal sss = 0;
				sss = (grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Where(w => w.idRecive == 0).ToList().Count;
				countInstallment = Count - (instalmentPrev.Installment_Count ?? 0);
				decimal Price = TotalAmount;
				decimal? Remain2 = (grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Where(w => w.idRecive > 0).Sum(p => p.ReciveAmount);
				decimal snz = Price;
				decimal? snzs = Remain2;
				Remain2 = snz - snzs;
				decimal sn = PrePayment;

				Remain2 = Remain2 - sn;
				CalcuteInstalment LoadOperartion = new CalcuteInstalment();
				if (txtCount.Text != "" && txtCount.Text.Trim() != "0") {
					var AMountTmp2 = LoadOperartion.CalcuteFeeAmountInstalment(Remain2.Value,(int)Count,
						ProfitPercent, false);
					txtAmount.Text = AMountTmp2.ToString("N0");
					var AmountTmp3 = LoadOperartion.CalcTotalAmount(Remain2.Value, (int)Count, ProfitPercent, false);
					return AmountTmp3;
				}
				return 0;
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
				return AmountTmp;
			}
		}

		private void btnA_Click_1(object sender, RoutedEventArgs e) {
			
		}

		private void grdInstalmentDetail_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e) {
			try {
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void grdInstalmentDetail_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e) {
			try {
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// The first time, the factor is opened by ID; if the dialog returns an installment factor
		/// with a customer, it is kept in both FactorInstallment and Factor. Later the kept object
		/// is reopened. Each time the total and customer name are refreshed from it and the
		/// schedule inputs are reset.
		/// </summary>
		private void btnEditFactir_Click_1(object sender, RoutedEventArgs e) {
			try {
				Window win = new Window();
				win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				if (Factor == null) {
					// The second-to-last argument tells the factor editor whether any row already
					// has a receipt.
					ucEditFactor ctr = new ucEditFactor( instalmentPrev.Installment_FactorID??0, 40, FishIdFactor, false, true, lstInstallment.Any(a => a.idRecive != 0),false);
					ctr.btnDelete.Visibility = Visibility.Collapsed;
					ctr.txtFactorNumber.IsReadOnly = true;
					win.Content = ctr;
					win.ShowDialog();
					if (ctr.installmentFactor != null && ctr.installmentFactor.CustomerID > 0) {
						FactorInstallment = ctr.installmentFactor;
						Factor = FactorInstallment;
					}
				}
				else {
					ucEditFactor ctr = new ucEditFactor(Factor, lstInstallment.Any(a => a.idRecive != 0));
					ctr.txtFactorNumber.IsReadOnly = true;
					ctr.btnDelete.Visibility = Visibility.Collapsed;
					win.Content = ctr;
					win.ShowDialog();
				}
				if (FactorInstallment != null) {
					txtTotalAmount.Text = FactorInstallment.TotalAmount.ToString("#,##");
					txbCustomerName.Text = FactorInstallment.CustomerName;
					txtRemain.Text = CalcuteRemainNew().ToString("#,##");
					txtAmount.Text = "";
					txtCount.Text = "";
					btnSave.IsEnabled = false;
				}
				else if (Factor != null) {
					txtTotalAmount.Text = Factor.TotalAmount.ToString("#,##");
					txbCustomerName.Text = Factor.CustomerName;
					txtRemain.Text = CalcuteRemainNew().ToString("#,##");
					txtAmount.Text = "";
					txtCount.Text = "";
					btnSave.IsEnabled = false;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Commits and then cancels any pending cell edit, then unbinds. Every caller must set
		/// ItemsSource again afterwards, and re-binding is what makes the grid show changes to a
		/// plain List.
		/// </summary>
		private void UpdateLayoutDataGrid() {
			grdInstalmentDetail.CommitEdit();
			grdInstalmentDetail.CancelEdit();
			grdInstalmentDetail.ItemsSource = null;
		}

		/// <summary>
		/// Keeps index 0 when it was chosen. Otherwise, once a customer with an ID above zero is
		/// picked, both the customer and sponsor combos move to index 1.
		/// </summary>
		private void cmbCustomer_DropDownClosed(object sender, EventArgs e) {
			try {
				if (cmbCustomer.SelectedIndex == 0) {
					cmbCustomer.SelectedIndex = 0;
				}
				else if (CustomerFrm.CustomerCode.ID > 0) {
					cmbCustomer.SelectedIndex = 1;
					cmbSearchPeopel1.SelectedIndex = 1;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void cmbCustomer_DropDownOpened(object sender, EventArgs e) {
			try {
				cmbCustomer.UpdateLayout();
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Space opens the closed drop-down. While it is open, Space closes it only when the search
		/// box is empty, so spaces can still be typed into a search.
		/// </summary>
		private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.Key == Key.Space) {
					if ((sender as ComboBox).IsDropDownOpen) {
						if (CustomerFrm.txtSearchCuName.Text == "") {
							(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
							e.Handled = true;
						}
					}
					else {
						(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
						e.Handled = true;
					}
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Rebuilds the print drop-down from the report files registered for atf, and wires every
		/// button to EditPrint_Click each time the control loads.
		/// </summary>
		private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e) {
			try {
				stpPrint.Children.Clear();

				List<csReportFilePrint> lstFile = new csReportFilePrint().GetPrintFile(atf, "", 0);

				foreach (var item in lstFile) {
					stpPrint.Children.Add(item.pButton);
				}

				foreach (var item in stpPrint.Children) {
						(item as Button).Click += EditPrint_Click;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// The main print button runs the first drop-down entry, passing null event args.
		/// </summary>
		private void splbtnPrint_Click(object sender, RoutedEventArgs e) {
			try {
				if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0) {
					Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
					EditPrint_Click(b, null);
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// After confirmation the details and header are read again from the database. Deletion is
		/// refused while any row has a receipt or a prepayment exists. The window closes only when
		/// DeleteInstalment returns true; on false nothing happens.
		/// </summary>
		private void btnDelete_Click_1(object sender, RoutedEventArgs e) {
			try {
				if ((AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeleteInstallment", "از حذف اقساط اطمینان دارد؟"), Lang.ChangLanguage("Header.Message", "پیام")
					, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)) {
					using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext) {
						var lstInstallment2 = db.InstallmentDetails.Where(w => w.InstallmentDetail_InstallmentID == IntalmentID).ToList();
						// This local list hides the instalmentPrev field and reflects the database
						// at the moment of deletion.
						var instalmentPrev = db.Installments.Where(w => w.Installment_ID == IntalmentID).ToList();
						if (lstInstallment2.Any(w => w.InstallmentDetail_ReciveID > 0)) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeleteInstallment",
								"یکی از اقساط این قسط پرداخت شده است . بنابراین قابل حذف نیست"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
							return;
						}
						if (instalmentPrev.Any(w => w.Installment_PrePayment > 0 || w.Installment_idRecivePrePayment > 0)) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeleteInstallment", "ابتدا پیش پرداخت را حذف نمایید ."),
								Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
							return;
						}
						bool res = new DataBase.SaveToDatabase.InsertEditInstallment().DeleteInstalment(IntalmentID, null);
						if (res == true) {
							AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeleteInstallment", "حذف قسط با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
							StaticVariable.mainWindows.closeWin(this, true);
						}
					}
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Swallows keystrokes while the amount box is disabled or read-only.
		/// </summary>
		private void txtAmount_PreviewKeyDown(object sender, KeyEventArgs e) {
			if (!txtAmount.IsEnabled || txtAmount.IsReadOnly) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// The schedule cannot be rebuilt once any loaded row shows a received amount above zero.
		/// </summary>
		private void btnShowDetail_Loaded(object sender, RoutedEventArgs e) {
			if (lstInstallment.Where(p => p.ReciveAmount > 0).Any()) {
				this.btnShowDetail.IsEnabled = false;
			}
			else {
				this.btnShowDetail.IsEnabled = true;
			}
		}

		/// <summary>
		/// The handler of the second sponsor combo updates the layout of cmbSearchPeopel1.
		/// </summary>
		private void cmbSearchPeopel2_DropDownOpened(object sender, EventArgs e) {
			try {
				cmbSearchPeopel1.UpdateLayout();
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void cmbSearchPeopel2_PreviewKeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.Key == Key.Space) {
					if ((sender as ComboBox).IsDropDownOpen) {
						if (CustomerFrm.txtSearchCuName.Text == "") {
							(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
							e.Handled = true;
						}
					}
					else {
						(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
						e.Handled = true;
					}
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e) {
		}

		private void cmbSearchPeopel1_PreviewKeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.Key == Key.Space) {
					if ((sender as ComboBox).IsDropDownOpen) {
						if (CustomerFrm.txtSearchCuName.Text == "") {
							(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
							e.Handled = true;
						}
					}
					else {
						(sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
						e.Handled = true;
					}
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		private void cmbSearchPeopel1_DropDownOpened(object sender, EventArgs e) {
			try {
				cmbSearchPeopel1.UpdateLayout();
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Same rule as the customer combo, but the sponsor lookup is null-safe, so no sponsor
		/// simply leaves the selection as it is.
		/// </summary>
		private void cmbSearchPeopel1_DropDownClosed(object sender, EventArgs e) {
			try {
				if (cmbSearchPeopel1.SelectedIndex == 0) {
					cmbSearchPeopel1.SelectedIndex = 0;
				}
				else if (CustomerFrmSp1.CustomerCode?.ID > 0) {
					cmbSearchPeopel1.SelectedIndex = 1;
				}
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

	}
}
