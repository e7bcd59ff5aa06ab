/*
 * Builds a paged statement for one bank account and prints it through report templates. The
 * constructor looks up the bank's ledger coding and works out which customers the current user may
 * not see. It then loads the bank, cash and customer lists used for names and wires the pager,
 * whose first call to SearchBankOperation fills the list. SearchBankOperation is the shared path
 * for the first load, the search button and every page change. It filters bank operation details
 * and the accounting lines posted to the bank's coding, works out a carried-over balance, and
 * binds one BankReport row per matched line, each with a running balance. The print buttons pass
 * whatever list is bound at that moment, in its current order, to the chosen template.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using Design.Classes;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
	/// <summary>
	/// Interaction logic for ucReportBankOperation.xaml
	/// </summary>
	public partial class ucReportBankOperation : UserControl
	{
		/// <summary>
		/// Passes a new, empty DockPanel as the host panel; all setup happens in the two-argument
		/// constructor.
		/// </summary>
		public ucReportBankOperation(int id) : this(new DockPanel(), id)
		{
		}

		/// <summary>
		/// Order matters here. Load fills the operation and user combos, and the customer, access,
		/// bank and cash lists are loaded, all before PagingInitial runs the first search that
		/// reads them. An exception at any step goes to ClassExceptions, and the steps after it do
		/// not run.
		/// </summary>
		public ucReportBankOperation(DockPanel _dkp, int _BankID)
		{
			try
			{
				InitializeComponent();

				csLanguageManage Lang = new csLanguageManage();
				// This local csLanguageManage converts the control's texts to Farsi. The Lang
				// field is a separate instance, used for the per-string lookups elsewhere.
				Lang.ConvertLanguage(this, (int)csLanguageManage.LanguageList.Farsi);

				dkp = _dkp;
				BankID = _BankID;

				// The bank with this ID must exist. FirstOrDefault returns null otherwise, the
				// next line throws, and the catch skips the rest of the setup, including the first
				// search.
				Bank bankCoding = ClassDataBaseAsan7.asan_dbAsan7.Banks.FirstOrDefault(w => w.Bank_ID == _BankID);
				// BankCoding is the ledger code whose AccountingDocDetail lines make up this
				// bank's statement. A bank without a coding gets 0.
				BankCoding = bankCoding.Bank_Coding ?? 0;
				CurrencyId = bankCoding.Bank_CurrencyID ?? 1;

				Load();

				// Kept for the life of the control, so report rows take customer names from this
				// list instead of querying for each row.
				LstCustomer = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList();

				//دسترسی به مشتری ها
				if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
				{
					// LstCustomer is already loaded at this point, so both restricted lists are
					// built from every customer.
					lstNoAccessCustomerID = LstCustomer
								.Where(w => SharedClassStatic.lstLimitUser
									.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())) == false)
								.Select(s => s.Customer_ID).ToList();

					// When the first limit entry has Access set to true, the limit codes act as an
					// allow-list. A customer is hidden unless its customer code, as text, starts
					// with one of them: a limit of 12 keeps 12, 120 and 1234 but hides 13 and 212.
					// This list holds the ledger codings of the hidden customers, with 0 for a
					// customer that has no coding.
					lstNoAccessCustomerCoding = LstCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())) == false)
					.Select(s => s.Customer_Coding ?? 0).ToList();
				}
				else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
				{
					// When Access is false, the same prefix test marks the matching customers as
					// hidden, so the limit codes act as a deny-list. Only the first limit entry
					// decides the mode. If no limit entry has a customer code, neither branch runs
					// and both lists stay null, which the search treats as no restriction.
					lstNoAccessCustomerID = LstCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
						.Select(s => s.Customer_ID).ToList();

					lstNoAccessCustomerCoding = LstCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
					.Select(s => s.Customer_Coding ?? 0).ToList();
				}
				// With this option on, hidden customers still appear in the report but their name
				// is replaced by the access-restriction text. With it off, their bank details and
				// the accounting documents that touch them are left out of the search.
				ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();

				// Loaded once for name lookups in report rows. Search also reads Bank to name the
				// other side of a transfer.
				Bank = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
				Cash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();
				// The routed command that ucPaging raises when the page changes; PagingInitial
				// binds it to OnChangeIndexCommandHandler.
				changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportBankOperation));

				// Runs the first search, so the list is filled as soon as the control is built.
				PagingInitial();
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
		}

		private DockPanel dkp;
		/// <summary>
		/// Compared with AccountingDocDetail_Coding to pick this bank's accounting lines.
		/// </summary>
		private long BankCoding;
		private readonly RoutedUICommand changedIndex;
		/// <summary>
		/// Customer IDs the user may not see, or null when no customer limit applies. It is
		/// compared with BankOperationDetail_CustomerID, where a null customer counts as 0.
		/// </summary>
		private List<int> lstNoAccessCustomerID;
		/// <summary>
		/// Ledger codings of the same hidden customers, compared with AccountingDocDetail_Coding;
		/// null when no limit applies.
		/// </summary>
		private List<long> lstNoAccessCustomerCoding;
		/// <summary>
		/// The bank whose operations are listed; every bank-detail query in this control filters on
		/// it.
		/// </summary>
		private int BankID = -1;
		private List<Bank> Bank = new List<AccountingDataContext.Bank>();
		private List<Cash> Cash = new List<AccountingDataContext.Cash>();
		private List<Customer> LstCustomer = new List<AccountingDataContext.Customer>();
		private List<AccountingDataContext.Check> Check = new List<AccountingDataContext.Check>();
		private List<BankOperationDetail> lstBankDetail = new List<BankOperationDetail>();
		private bool ShowNoAccessOption = false;
		/// <summary>
		/// Sort direction for the date column header: false means the next click sorts ascending.
		/// </summary>
		private bool flagDate = false;
		private bool flagTime = false;
		private int CurrencyId = 1;
		private csLanguageManage Lang = new csLanguageManage();

		/// <summary>
		/// برای هدر گزارش
		/// </summary>
		private List<BankHeader> lstHeader = new List<BankHeader>();
		/// <summary>
		/// Compared with Report_Referid to pick the print templates offered for this report.
		/// </summary>
		private int atf = 5;

		/// <summary>
		/// Fills the static parts of the filter panel. It must run before the first search, because
		/// the search reads cmbOperation, cmbUsers and the time pickers.
		/// </summary>
		private void Load()
		{
			try
			{
				// String formatting done on this thread from here on follows this culture,
				// including the #,## amounts in the report rows.
				System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
				System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

				// Each item's Tag holds an enumRegister value as an int, and the search compares
				// Tag.ToString() with those values. Three of these choices widen to two codes in
				// the search: withdrawal, miscellaneous and transfer.
				ComboBoxItem vesey = new ComboBoxItem { Tag = (int)enumRegister.CashReceiptBuy, Content = Lang.ChangLanguage("General.CashReceipt", "فیش نقدی") };
				ComboBoxItem bardasht = new ComboBoxItem { Tag = (int)enumRegister.Bardasht, Content = Lang.ChangLanguage("Message.Removal", "برداشت") };
				ComboBoxItem vosolAghsat = new ComboBoxItem { Tag = (int)enumRegister.InstallmentCollection, Content = Lang.ChangLanguage("General.Proceeds", "وصولی") };
				ComboBoxItem vosolCheck = new ComboBoxItem { Tag = (int)enumRegister.CheckCollecting, Content = Lang.ChangLanguage("General.Cheque", "چک") };
				ComboBoxItem havaleBank = new ComboBoxItem { Tag = (int)enumRegister.BankDraft, Content = Lang.ChangLanguage("General.Draft", "حواله") };
				ComboBoxItem hazineBankNew = new ComboBoxItem { Tag = (int)enumRegister.BankFees, Content = Lang.ChangLanguage("General.Cost", "هزینه") };
				ComboBoxItem aminatMosrofAsanNew = new ComboBoxItem { Tag = (int)enumRegister.BankMiscellaneous, Content = Lang.ChangLanguage("General.Miscellaneous", "متفرقه") };
				ComboBoxItem transfer = new ComboBoxItem { Tag = (int)enumRegister.BankTransfer, Content = Lang.ChangLanguage("General.Trans", "انتقالی") };


				cmbOperation.Items.Add(vesey);
				cmbOperation.Items.Add(bardasht);
				cmbOperation.Items.Add(vosolAghsat);
				cmbOperation.Items.Add(vosolCheck);
				cmbOperation.Items.Add(havaleBank);
				cmbOperation.Items.Add(hazineBankNew);
				cmbOperation.Items.Add(aminatMosrofAsanNew);
				cmbOperation.Items.Add(transfer);

				// The end date stays disabled until a start date is chosen, and the operation
				// combo until the detail radio button is checked; their handlers enable them.
				dtpEnd.IsEnabled = false;
				cmbPersonName.SelectedIndex = 0;
				cmbOperation.IsEnabled = false;

				// Users whose recycle flag is true are left out; a null flag counts as not
				// recycled.
				var users = ClassDataBaseAsan7.asan_dbAsan7.Users.Where(w => (w.Users_Recycle == false || w.Users_Recycle == null)).ToList();
				var list = users.Select(u => new ComboBoxItem() { Content = u.Users_UserName, Tag = u.Users_ID }).ToList();
				// Index 0 is a prompt item with Tag 0. The search filters by user only when
				// SelectedIndex is above 0.
				list.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

				cmbUsers.ItemsSource = list;

				// Only the hour and minute of these pickers are read later, so the start defaults
				// to 00:00 and the end to 23:59. The date part has no effect on the filters.
				tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 00, 00, 00);
				tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Connects the pager to this control and loads page 1. The binding is added to this
		/// control's CommandBindings, so the command that ucPaging raises is handled here.
		/// </summary>
		private void PagingInitial()
		{
			try
			{
				ucPaging.ChangedIndexCommand = changedIndex;
				CommandBinding commandBinding = new CommandBinding { Command = changedIndex };
				commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
				CommandBindings.Add(commandBinding);
				// SearchBankOperation returns the total row count, and the pager uses it to work
				// out how many pages exist.
				ucPaging.TotalCount = SearchBankOperation(1, ucPaging.PageSize);
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Runs on every page change. PageIndex is treated as 1-based, to match the (StartIndex -
		/// 1) * RowCount skip inside the search.
		/// </summary>
		private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
		{
			int StartIndex = ucPaging.PageIndex;
			int RowCount = ucPaging.PageSize;
			ucPaging.TotalCount = SearchBankOperation(StartIndex, RowCount);
		}

		/// <summary>
		/// The search button. The filters may have changed, so the pager goes back to page 1 first;
		/// otherwise the old page index could point past the end of the new result.
		/// </summary>
		private void btnSave_Click_1(object sender, RoutedEventArgs e)
		{
			try
			{
				ucPaging.ResetPageIndex();
				ucPaging.TotalCount = SearchBankOperation(1, ucPaging.PageSize);
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Builds one page of the statement and returns the total row count for the pager, or 0 if
		/// anything throws. It builds two dynamic-LINQ filter strings: strWhere over
		/// BankOperationDetail columns and strWhereAcc over accounting lines. Whether strWhere is
		/// empty decides the listing. With a bank-side filter, bank details are paged and joined to
		/// their ledger lines. Without one, the bank's ledger lines are paged directly and bank
		/// details are attached where they exist.
		/// </summary>
		private int SearchBankOperation(int StartIndex, int RowCount)
		{
			int resultCount = 0;

			try
			{
				// The number of rows before the requested page: page 3 with 20 rows skips 40.
				int Skip = (StartIndex - 1) * RowCount;
				string strWhere = "";
				string strWhereAcc = "";

				// The customer filter applies only when the person combo is on its second item and
				// a customer has been picked in CustomerFrm.
				if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0)
				{
					if (cmbPersonName.SelectedIndex == 1) strWhere = string.Format("(BankOperationDetail_CustomerID = {0})", CustomerFrm.CustomerCode.Customer_ID);
				}

				decimal Tasfiye1;
				decimal Tasfiye2;
				// Whatever the text box names suggest, this range filters the accounting document
				// number, AccountingDocument_IDCode. Two parseable bounds give an inclusive range,
				// so 100 and 150 keep documents 100 through 150. One parseable bound gives an open
				// range, and text that parses in neither box adds nothing.
				if (txtTransact1.Text.Trim() != "" || txtTransact2.Text.Trim() != "")
				{
					if (decimal.TryParse(txtTransact1.Text, out Tasfiye1) && decimal.TryParse(txtTransact2.Text, out Tasfiye2))
					{
						strWhereAcc += string.Format("(AccountingDocument.AccountingDocument_IDCode >= {0} and AccountingDocument.AccountingDocument_IDCode <= {1})", Tasfiye1, Tasfiye2);
					}
					else if (decimal.TryParse(txtTransact1.Text, out Tasfiye1))
					{
						strWhereAcc += string.Format("(AccountingDocument.AccountingDocument_IDCode >= {0})", Tasfiye1);
					}
					else if (decimal.TryParse(txtTransact2.Text, out Tasfiye2))
					{
						strWhereAcc += string.Format("(AccountingDocument.AccountingDocument_IDCode <= {0})", Tasfiye2);
					}
				}

				// The operation filter applies only in detail mode with an item chosen. Withdrawal
				// also matches bank payments, miscellaneous matches both miscellaneous codes, and
				// transfer matches both outgoing and incoming details, so a transfer shows from
				// either side.
				if (rdoDetailOperation.IsChecked == true && cmbOperation.SelectedIndex != -1)
				{
					// The " and " is added only when the customer clause is already there.
					if (strWhere != "") strWhere += " and ";
					if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() != ((int)enumRegister.BankMiscellaneous).ToString() && (cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() != ((int)enumRegister.BankTransfer).ToString())
					{
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.Bardasht).ToString())
							strWhere = strWhere + " ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankPayment).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.Bardasht).ToString() + " )";
						else
							strWhere = strWhere + string.Format("  ( BankOperationDetail_ReferID={0} )", Convert.ToInt32((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString()));
					}
					else
					{
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.BankMiscellaneous).ToString()) strWhere = strWhere + " ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankMiscellaneous).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.BankMiscellaneous_2).ToString() + " )";
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.BankTransfer).ToString()) strWhere = strWhere + " ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankTransfer).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.BankTransfer_In).ToString() + " )";
					}
				}

				// Either date alone turns on the range. The missing bound gets a default further
				// down, where @0 and @1 are bound.
				if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
				{
					if (strWhereAcc != "") strWhereAcc += " and ";
					strWhereAcc = strWhereAcc + "(AccountingDocument.AccountingDocument_DateDoc >= @0 and AccountingDocument.AccountingDocument_DateDoc <= @1)";
				}

				// Filters on the user stored on the accounting document, taken from the chosen
				// item's Tag.
				if (cmbUsers.SelectedIndex > 0)
				{
					if (strWhereAcc != "") strWhereAcc += " and ";
					strWhereAcc = strWhereAcc + string.Format("(AccountingDocument.AccountingDocument_USID = {0})", int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()));
				}

				IEnumerable<BankOperationDetail> Bankings;
				// All bank operation details are loaded into memory and filtered there. Only
				// details of this bank whose operation is not recycled are kept. When a customer
				// limit applies and the show option is off, details of hidden customers are also
				// removed.
				if (lstNoAccessCustomerID != null && ShowNoAccessOption == false)
				{
					Bankings = ClassDataBaseAsan7.asan_dbAsan7.BankOperationDetails.ToList().Where(w => w.BankOperationDetail_BankID == BankID && (w.BankOperation.BankOperation_Recycle == false || w.BankOperation.BankOperation_Recycle == null) &&
						!lstNoAccessCustomerID.Contains(w.BankOperationDetail_CustomerID ?? 0));
				}
				else
				{
					Bankings = ClassDataBaseAsan7.asan_dbAsan7.BankOperationDetails.ToList().Where(w => w.BankOperationDetail_BankID == BankID && (w.BankOperation.BankOperation_Recycle == false || w.BankOperation.BankOperation_Recycle == null))
										.OrderBy(o => o.BankOperation.BankOperation_Date);
				}

				if (strWhere != "")
				{
					// The dynamic-LINQ string runs over the in-memory sequence through
					// AsQueryable.
					Bankings = Bankings.AsQueryable().Where(strWhere);
				}

				IEnumerable<AccountingDocument> lstDocum;
				// Under a customer limit, an accounting document with even one line posted to a
				// hidden customer's coding is removed whole, so its bank line disappears as well.
				// Recycled documents are excluded in both branches.
				if (lstNoAccessCustomerCoding != null && ShowNoAccessOption == false)
				{
					var lsDocDet = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.ToList().Where(w => lstNoAccessCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0));
					var lsDoc = lsDocDet.GroupBy(g => g.AccountingDocument).Select(s => s.Key);
					lstDocum = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.ToList().Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null).Except(lsDoc);
				}
				else
				{
					lstDocum = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null);
				}

				// The bank's own ledger lines: lines posted to BankCoding whose document passed
				// the filter above. Each line's debtor or creditor amount drives the balance.
				IQueryable<AccountingDocDetail> DetailDocuments = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).ToList().Join(lstDocum, w => w.AccountingDocument, d => d, (w, d) => w).AsQueryable();
				List<BankReport> lstReport = new List<BankReport>();

				decimal REMAIN = default(decimal);
				// With a start date set, the opening balance is debtor minus creditor over all the
				// bank's lines dated before the start date and time. For example, 5,000,000 debtor
				// and 2,000,000 creditor before the start give 3,000,000. Without a start date the
				// balance starts at 0.
				if (dtpStart.SelectedDateTime != null)
				{
					#region
					DateTime StartSDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
					// The start time picker supplies the hour and minute; seconds are 0.
					DateTime StartDate = new DateTime(StartSDate.Year, StartSDate.Month, StartSDate.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

					decimal Debit = DetailDocuments.Where(w => w.AccountingDocument.AccountingDocument_DateDoc < StartDate).Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;
					decimal Creditor = DetailDocuments.Where(w => w.AccountingDocument.AccountingDocument_DateDoc < StartDate).Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;

					REMAIN = Debit - Creditor;
					#endregion
				}

				// A missing start date becomes 1800-01-01 and a missing end date becomes a hundred
				// years from now. That way a single chosen bound still forms a closed range for @0
				// and @1.
				if (strWhereAcc != "")
				{
					#region

					DateTime SDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
					DateTime StartDate = new DateTime(SDate.Year, SDate.Month, SDate.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

					DateTime EDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
					// The end keeps second 59, so an end time of 17:30 includes documents stamped
					// up to 17:30:59.
					DateTime EndDate = new DateTime(EDate.Year, EDate.Month, EDate.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);

					// This runs after the opening balance is computed, so these filters do not
					// remove the earlier lines that make up that balance.
					DetailDocuments = DetailDocuments.AsQueryable().Where(strWhereAcc, StartDate, EndDate);
					#endregion
				}

				//گزارش 
				if (Skip > 0)
				{
					// Rows skipped by earlier pages are folded into the carried-over balance, so
					// page 3 with page size 20 starts from the opening balance plus the net of the
					// document rows of the first 40 rows that the listing below pages over. These
					// rows are taken in the same date order the listing is sorted by.
					decimal reamin = REMAIN + (strWhere != "" ? Bankings.OrderBy(o => o.BankOperation.BankOperation_Date).Take(Skip).Join(DetailDocuments, b => b.BankOperation.BankOperation_AccDocumentID, doc => doc.AccountingDocDetail_AccDocumentID, (b, doc) => doc) : DetailDocuments.OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Take(Skip)).Sum(s => (s.AccountingDocDetail_DebtorAmount ?? (decimal)0) - (s.AccountingDocDetail_CreditorAmount ?? (decimal)0));
					REMAIN = reamin;
				}

				// The carried-over row appears only for a positive balance. A zero or negative
				// balance still starts the running balance but gets no row of its own.
				if (REMAIN > 0)
				{
					lstReport.Insert(0, new BankReport
					{
						CustomerName = Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل"),
						Remained = REMAIN
					});
				}

				// CustomerName depends on the operation type. Cash receipts and withdrawals look
				// up the detail's customer ID in the cash list, and a transfer shows the bank and
				// branch of the other side of the same operation. Bank fees show nothing. A hidden
				// customer shows the access-restriction text when the show option is on, and any
				// other detail shows the customer's name and family.
				if (strWhere != "")
				{
					// The pager total is the number of matching bank details; the inner join below
					// can turn one detail into no rows or several.
					resultCount = Bankings.Count();

					// The join is on the accounting document ID, so a detail whose document has no
					// bank line left after the accounting filters drops out. The amount is the
					// creditor value with a trailing minus, in red, when the debtor amount is 0 or
					// null; otherwise it is the debtor value with a plus, in green. Remained
					// updates REMAIN inside the projection as AddRange enumerates, so each row
					// holds the balance after itself: 1,000 followed by +500 and -200 gives 1,500
					// and then 1,300.
					lstReport.AddRange(Bankings.OrderBy(o => o.BankOperation.BankOperation_Date).Skip(Skip).Take(RowCount).Join(DetailDocuments, b => b.BankOperation.BankOperation_AccDocumentID, doc => doc.AccountingDocDetail_AccDocumentID, (b, doc) => new BankReport
					{
						Amount = doc.AccountingDocDetail_DebtorAmount == 0 || doc.AccountingDocDetail_DebtorAmount == null ? doc.AccountingDocDetail_CreditorAmount.Value.ToString("#,##") + "-" : doc.AccountingDocDetail_DebtorAmount.Value.ToString("#,##") + "+",
						color = (doc.AccountingDocDetail_DebtorAmount == 0 || doc.AccountingDocDetail_DebtorAmount == null) ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Green,
						CustomerId = b.BankOperationDetail_CustomerID ?? 0,

						CustomerName = b.BankOperationDetail_ReferID == ((int)enumRegister.CashReceiptBuy) ||
						b.BankOperationDetail_ReferID == ((int)enumRegister.Bardasht)

						? Cash.Where(w => w.Cash_ID == b.BankOperationDetail_CustomerID).Select(s => s.Cash_Name).FirstOrDefault() :

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer) ? b.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In)).Select(s => s.Bank.Bank_Name + " " + s.Bank.Bank_Branch).FirstOrDefault() :

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In ) ? b.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer)).Select(s => s.Bank.Bank_Name + " " + s.Bank.Bank_Branch).FirstOrDefault() : 

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankFees) ? "" :

						      (ShowNoAccessOption == true && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(b.BankOperationDetail_CustomerID ?? 0)) ?
							  Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی")
							  : LstCustomer.Where(w => w.Customer_ID == b.BankOperationDetail_CustomerID).Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault(),

						Date = doc.AccountingDocument.AccountingDocument_DateDoc,
						Description = b.BankOperationDetail_Description,
						OperationName = OperationName(b.BankOperationDetail_ReferID ?? 0),
						Refer = b.BankOperationDetail_ReferID ?? 0,
						TransactionNumber = b.BankOperationDetail_TransactionNumber,
						DocumentNumber = doc.AccountingDocument.AccountingDocument_IDCode ?? 0,
						DateSet = doc.AccountingDocument.AccountingDocument_DateSet,
						Remained = doc.AccountingDocDetail_DebtorAmount == 0 || doc.AccountingDocDetail_DebtorAmount == null ? REMAIN -= doc.AccountingDocDetail_CreditorAmount.Value : REMAIN += doc.AccountingDocDetail_DebtorAmount.Value
					}));
				}
				else
				{
					// Without a bank-side filter, the total is the number of the bank's ledger
					// lines. For a line with no bank detail, b?.BankOperationDetail_ReferID is
					// null, so the cash test fails and the b == null branches label the row as an
					// accounting document. Such rows also get Refer 0 and an empty transaction
					// number, and the running balance works as in the other branch.
					resultCount = DetailDocuments.Count();
					// OrderBy runs before Skip here, so the skipped rows follow the same date
					// order shown on the page. The left outer join
					// keeps document lines with no bank operation; those lines become the manual
					// accounting document rows (b == null).
					lstReport.AddRange(DetailDocuments.OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Skip(Skip).Take(RowCount).ToList().AsEnumerable().GroupJoin(Bankings, doc => doc.AccountingDocDetail_AccDocumentID, ba => ba.BankOperation.BankOperation_AccDocumentID, (doc, NewDoc) => new { doc = doc, NewDoc = NewDoc }).SelectMany(a => a.NewDoc.DefaultIfEmpty(), (a, b) => new BankReport
					{
						Amount = a.doc.AccountingDocDetail_DebtorAmount == 0 || a.doc.AccountingDocDetail_DebtorAmount == null ? a.doc.AccountingDocDetail_CreditorAmount.Value.ToString("#,##") + "-" : a.doc.AccountingDocDetail_DebtorAmount.Value.ToString("#,##") + "+",
						color = (a.doc.AccountingDocDetail_DebtorAmount == 0 || a.doc.AccountingDocDetail_DebtorAmount == null) ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Green,
						CustomerId = b?.BankOperationDetail_CustomerID ?? 0,

						CustomerName = b?.BankOperationDetail_ReferID == ((int)enumRegister.CashReceiptBuy) ||
						b?.BankOperationDetail_ReferID == ((int)enumRegister.Bardasht)

						? Cash.Where(w => w.Cash_ID == b.BankOperationDetail_CustomerID).Select(s => s.Cash_Name).FirstOrDefault()

						: (b == null ? Lang.ChangLanguage("General.AccountingDocument", "سند حسابداری") :

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer) ? b.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In)).Select(s => s.Bank.Bank_Name + " " + s.Bank.Bank_Branch).FirstOrDefault() :

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In) ? b.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer)).Select(s => s.Bank.Bank_Name + " " + s.Bank.Bank_Branch).FirstOrDefault() :

						b.BankOperationDetail_ReferID == ((int)enumRegister.BankFees) ? "" :

						      (ShowNoAccessOption == true && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(b.BankOperationDetail_CustomerID ?? 0)) ?
							  Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی")
							  : LstCustomer.Where(w => w.Customer_ID == b.BankOperationDetail_CustomerID).Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault()),
  
						Date = a.doc.AccountingDocument.AccountingDocument_DateDoc,
						Description = b == null ? a.doc.AccountingDocDetail_Description : b.BankOperationDetail_Description,
						OperationName = b == null ? Lang.ChangLanguage("Message.ManualDocument", "سند دستی") : OperationName(b.BankOperationDetail_ReferID ?? 0),
						Refer = b == null ? 0 : (b.BankOperationDetail_ReferID ?? 0),
						TransactionNumber = b == null ? "" : b.BankOperationDetail_TransactionNumber,
						DocumentNumber = a.doc.AccountingDocument.AccountingDocument_IDCode ?? 0,
						DateSet = a.doc.AccountingDocument.AccountingDocument_DateSet,
						Remained = a.doc.AccountingDocDetail_DebtorAmount == 0 || a.doc.AccountingDocDetail_DebtorAmount == null ? REMAIN -= a.doc.AccountingDocDetail_CreditorAmount.Value : REMAIN += a.doc.AccountingDocDetail_DebtorAmount.Value
					}));
				}

				// The header-sort and print handlers read this list back from ItemsSource.
				lsvReportBank.ItemsSource = null;
				lsvReportBank.ItemsSource = lstReport;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}


			// Returns 0 when an exception was caught.
			return resultCount;
		}

		/// <summary>
		/// Maps a ReferID to its localized operation label. The two miscellaneous codes share one
		/// label, and so do the two transfer codes. Any other code gives an empty string. Some
		/// labels differ from the combo texts in Load; for example, InstallmentCollection uses the
		/// cheque-collection key here.
		/// </summary>
		private string OperationName(int Referid)
		{
			string res = "";
			try
			{
				switch (Referid)
				{
					case (int)enumRegister.CashReceiptBuy:
						res = Lang.ChangLanguage("General.CashReceipt", "فیش نقدی");
						break;

					case (int)enumRegister.Bardasht:
						res = Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک");
						break;

					case (int)enumRegister.BankPayment:
						res = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک");
						break;

					case (int)enumRegister.InstallmentCollection:
						res = Lang.ChangLanguage("Message.ChequeCollection", "وصول چک");
						break;

					case (int)enumRegister.CheckCollecting:
						res = Lang.ChangLanguage("Message.PassTheCheque", "پاس شدن چک");
						break;

					case (int)enumRegister.BankDraft:
						res = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک");
						break;

					case (int)enumRegister.BankFees:
						res = Lang.ChangLanguage("Message.BankingFees", "هزینه بانکی");
						break;

					case (int)enumRegister.BankMiscellaneous:
					case (int)enumRegister.BankMiscellaneous_2:
						res = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
						break;

					case (int)enumRegister.BankTransfer:
					case (int)enumRegister.BankTransfer_In:
						res = Lang.ChangLanguage("General.Trans", "انتقالی");
						break;

					case (int)enumRegister.Manual:
						res = Lang.ChangLanguage("Message.ManualDocument", "سند دستی");
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
			return res;
		}


		/// <summary>
		/// Builds an unpaged statement from the details in lstBankDetail, ordered by operation
		/// DateSet, and records the filter values in a BankHeader added to lstHeader. Each row's
		/// sign comes from its ReferID, not from ledger debtor and creditor columns.
		/// </summary>
		private void Search()
		{
			try
			{
				decimal? REMAIN = 0;
				string strWhereF = "";
				BankHeader header = new BankHeader();
				header.Title = txbTitleReportBankIoeration.Text;
				header.Sdate = null;
				header.Edate = null;
				lstHeader.Clear();
				List<BankOperationDetail> lstBOD = new List<BankOperationDetail>();
				lstBOD = lstBankDetail.Where(c => c.BankOperationDetail_BankID.Value == BankID).OrderBy(c => c.BankOperation.BankOperation_DateSet).ToList();

				// With both dates set, both bounds are the picked dates with the time removed, and
				// no opening balance is computed.
				if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null)
				{
					DateTime? StartDate = dtpStart.SelectedDateTime.Value.Date;
					DateTime? EndDate = dtpEnd.SelectedDateTime.Value.Date;

					lstBOD = lstBOD.Where(c => c.BankOperation.BankOperation_DateSet >= StartDate && c.BankOperation.BankOperation_DateSet <= EndDate).ToList();
					header.Edate = dtpEnd.SelectedDateTime.Value;
					header.Sdate = dtpStart.SelectedDateTime.Value;

				}
				else
				{
					if (dtpStart.SelectedDateTime != null)
					{
						DateTime? StartDate = dtpStart.SelectedDateTime.Value.Date;
						// With only a start date set, the details before it make up the opening
						// balance. Incoming transfers, cash receipts, installment collections, the
						// first miscellaneous code and drafts count as inflow. Withdrawals,
						// payments, cheque collections, fees, the second miscellaneous code and
						// outgoing transfers count as outflow.
						List<BankOperationDetail> LstTmpBankDetail = lstBOD.Where(c => c.BankOperation.BankOperation_DateSet < StartDate).ToList();
						if (LstTmpBankDetail.Count > 0)
						{
							decimal? Tmpdebit = LstTmpBankDetail.Where(c => c.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.CashReceiptBuy)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.InstallmentCollection)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankMiscellaneous)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankDraft)).Sum(c => c.BankOperationDetail_Amount);

							decimal? Tmpcreditor = LstTmpBankDetail.Where(c => c.BankOperationDetail_ReferID == ((int)enumRegister.Bardasht)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankPayment)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.CheckCollecting)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankFees)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankMiscellaneous_2)
							|| c.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer)).Sum(c => c.BankOperationDetail_Amount);

							// Sums of an empty group are 0, so an inflow of 800 and an outflow of
							// 300 raise REMAIN by 500.
							decimal? tmpSub = Tmpdebit - Tmpcreditor;
							REMAIN = REMAIN + tmpSub;
						}
						lstBOD = lstBOD.Where(c => c.BankOperation.BankOperation_DateSet >= StartDate).ToList();
						header.Sdate = dtpStart.SelectedDateTime.Value;
					}

					if (dtpEnd.SelectedDateTime != null)
					{
						DateTime? EndDate = dtpEnd.SelectedDateTime.Value.Date;
						lstBOD = lstBOD.Where(c => c.BankOperation.BankOperation_DateSet <= EndDate).ToList();
						header.Edate = dtpEnd.SelectedDateTime.Value;
					}
				}

				// The customer filter for the second person-combo item; the customer's full name
				// also goes into the header.
				if (cmbPersonName.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
				{
					strWhereF = string.Format("BankOperationDetail_CustomerID={0}", CustomerFrm.CustomerCode.Customer_ID);
					header.Name = string.Format("{0} {1}", CustomerFrm.CustomerCode.Customer_Name, CustomerFrm.CustomerCode.Customer_family);
				}

				int t1;
				int t2;
				// Here the range filters BankOperationDetail_TransactionNumber, unlike
				// SearchBankOperation. An end number below the start number, such as 50 then 20,
				// shows a message and stops the search.
				if (txtTransact1.Text.Trim() != "" || txtTransact2.Text.Trim() != "")
				{
					bool hasT1 = int.TryParse(txtTransact1.Text.Trim(), out t1);
					bool hasT2 = int.TryParse(txtTransact2.Text.Trim(), out t2);
					if (hasT1 && hasT2)
					{
						if (t2 < t1)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.EndTheTransactionNumberSmallerThanNumberPrimary", "شماره تراکنش انتهایی  کوچک تر از شماره ابتدایی است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
							return;
						}

						strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and (  BankOperationDetail_TransactionNumber>={1} and BankOperationDetail_TransactionNumber<={2} )", strWhereF, t1, t2) :
								string.Format(" ( BankOperationDetail_TransactionNumber>={0} and BankOperationDetail_TransactionNumber<={1} )", t1, t2);

						header.Transact1 = t1;
						header.Transact2 = t2;

					}
					else
					{
						if (hasT1)
						{
							header.Transact1 = t1;
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and (BankOperationDetail_TransactionNumber>={1})", strWhereF, t1) :
								string.Format(" ( BankOperationDetail_TransactionNumber>={0} )", t1);
						}
						if (hasT2)
						{
							header.Transact2 = t2;
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and (  BankOperationDetail_TransactionNumber<={1})", strWhereF, t2) :
								string.Format(" ( BankOperationDetail_TransactionNumber<={0} )", t2);
						}

					}
				}
				// The same widened code pairs as in SearchBankOperation.
				if (rdoDetailOperation.IsChecked == true && cmbOperation.SelectedIndex != -1 && rdoAllOperate.IsChecked == false)
				{

					if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() != ((int)enumRegister.BankMiscellaneous).ToString() && (cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() != ((int)enumRegister.BankTransfer).ToString())
					{
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.Bardasht).ToString())
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and ( BankOperationDetail_ReferID={1} or BankOperationDetail_ReferID={2} )", strWhereF, ((int)enumRegister.BankPayment), ((int)enumRegister.Bardasht)) :
							" ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankPayment).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.Bardasht).ToString() + " )";
						else
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and ( BankOperationDetail_ReferID={1} )", strWhereF, Convert.ToInt32((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString())) :
							string.Format("  ( BankOperationDetail_ReferID={0} )", Convert.ToInt32((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString()));
					}
					else
					{
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.BankMiscellaneous).ToString())
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and ( BankOperationDetail_ReferID={1} or BankOperationDetail_ReferID={2} )", strWhereF, ((int)enumRegister.BankMiscellaneous), ((int)enumRegister.BankMiscellaneous_2)) :
							" ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankMiscellaneous).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.BankMiscellaneous_2).ToString() + " )";
						if ((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString() == ((int)enumRegister.BankTransfer).ToString())
							strWhereF = strWhereF.Length > 0 ? string.Format("({0}) and ( BankOperationDetail_ReferID={1} or BankOperationDetail_ReferID={2} )", strWhereF, ((int)enumRegister.BankTransfer), ((int)enumRegister.BankTransfer_In)) :
							" ( BankOperationDetail_ReferID=" + ((int)enumRegister.BankTransfer).ToString() + " or BankOperationDetail_ReferID=" + ((int)enumRegister.BankTransfer_In).ToString() + " )";
					}
				}
				// With all operations chosen, every match is kept. Otherwise the result is cut to
				// the first 100 details in DateSet order.
				if (rdoAllOperate.IsChecked == true)
				{
					if (strWhereF != "")
						lstBOD = DataBase.Class.DynamicQueryable.Where(lstBOD.AsQueryable(), strWhereF).ToList();
				}
				else
				{
					if (strWhereF != "")
						lstBOD = DataBase.Class.DynamicQueryable.Where(lstBOD.AsQueryable(), strWhereF).Take(100).ToList();
					else
						lstBOD = lstBOD.AsQueryable().Take(100).ToList();
				}

				List<BankReport> lstReport = new List<BankReport>();
				int RowNumber = 0;



				// Left join to customers. The BankID member of the anonymous row holds the
				// detail's customer ID and is the lookup key for customers and cashes below.
				var newlst = lstBOD.GroupJoin(LstCustomer, b => b.BankOperationDetail_CustomerID, c => c.Customer_ID, (b, subj) => new { b, subj })
					.SelectMany(a => a.subj.DefaultIfEmpty(),
			(a, s) => new
			{
				CustomerName = s != null ? s.Customer_Name + " " + s.Customer_family : "",
				CustomerId = s != null ? s.Customer_ID : -1,
				BankID = a.b.BankOperationDetail_CustomerID,
				Amount = a.b.BankOperationDetail_Amount,
				TNumber = a.b.BankOperationDetail_TransactionNumber,
				BankOp = a.b.BankOperation,
				CheckId = a.b.BankOperationDetail_checkID,
				Desc = a.b.BankOperationDetail_Description,
				RefId = a.b.BankOperationDetail_ReferID,
				CheckID2 = a.b != null ? a.b.BankOperationDetail_checkID : -1
			}
					).ToList();

				decimal? tmpRemainLastAmonut = 0;

				BankReport report = new BankReport();
				report.CustomerName = Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل") + " :";
				report.Remained = REMAIN;
				report.Amounto = REMAIN;
				report.color = System.Windows.Media.Brushes.Black;
				report.Date = dtpStart.SelectedDateTime;
				lstReport.Add(report);
				int i = 0;
				// Each case adds the amount to the running balance or subtracts it, starting from
				// the opening balance, and takes the display name from customers, cashes or the
				// partner bank of a transfer. ReferIDs with an empty case, or with no case at all,
				// still produce a row, but the balance, sign and name stay unset.
				foreach (var item in newlst)
				{
					BankReport BRep = new BankReport();
					BRep.TransactionNumber = item.TNumber;
					if (i == 0)
					{
						tmpRemainLastAmonut = REMAIN;
						i++;
					}

					// Every detail needs a ReferID here, because .Value has no fallback.
					switch (item.RefId.Value)
					{
						case (int)enumRegister.BuyCheckTasviyeh:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							BRep.OperationName = Lang.ChangLanguage("Message.Settle", "واریز");
							var tmpCust = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (tmpCust != null)
							{
								BRep.CustomerName = tmpCust.Customer_Name + " " + tmpCust.Customer_family;
								BRep.CustomerId = tmpCust.Customer_ID;
							}
							break;
						case (int)enumRegister.CashReceiptBuy:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							BRep.OperationName = Lang.ChangLanguage("General.CashReceipt", "فیش نقدی");

							var tmpfeshtmp = Cash.Where(c => c.Cash_ID == item.BankID).FirstOrDefault();
							if (tmpfeshtmp != null)
							{
								BRep.CustomerName = tmpfeshtmp.Cash_Name;
								BRep.CustomerId = tmpfeshtmp.Cash_ID;
							}
							break;

						case (int)enumRegister.Bardasht:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";
							var tmpcashmanftmp = Cash.Where(c => c.Cash_ID == item.BankID).FirstOrDefault();
							if (tmpcashmanftmp != null)
							{
								BRep.CustomerName = tmpcashmanftmp.Cash_Name;
								BRep.CustomerId = tmpcashmanftmp.Cash_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("Message.Removal", "برداشت");
							break;

						case (int)enumRegister.BankPayment:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";
							var tmpcard = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (tmpcard != null)
							{
								BRep.CustomerName = tmpcard.Customer_Name + " " + tmpcard.Customer_family;
								BRep.CustomerId = tmpcard.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("Message.Removal", "برداشت");
							break;

						case (int)enumRegister.InstallmentCollection:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							var tmpCustom = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (tmpCustom != null)
							{
								BRep.CustomerName = tmpCustom.Customer_Name + " " + tmpCustom.Customer_family;
								BRep.CustomerId = tmpCustom.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("General.Proceeds", "وصولی");
							var tmpchquetmp = Check.Where(c => c.Check_ID == item.CheckId).FirstOrDefault();
							if (tmpchquetmp != null)
							{
								BRep.TransactionNumber = tmpchquetmp.Check_SerialID;
							}
							break;

						case (int)enumRegister.CheckCollecting:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";
							var tmpcustm = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (tmpcustm != null)
							{
								BRep.CustomerName = tmpcustm.Customer_Name + " " + tmpcustm.Customer_family;
								BRep.CustomerId = tmpcustm.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("General.Cheque", "چک");
							var acheck = Check.Where(c => c.Check_ID == item.CheckId).FirstOrDefault();
							if (acheck != null)
								BRep.TransactionNumber = acheck.Check_SerialID;
							break;

						case (int)enumRegister.BankDraft:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							var tmpTanvie = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (tmpTanvie != null)
							{
								BRep.CustomerName = tmpTanvie.Customer_Name + " " + tmpTanvie.Customer_family;
								BRep.CustomerId = tmpTanvie.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("General.Draft", "حواله");
							break;


						case (int)enumRegister.BankFees:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";

							BRep.OperationName = Lang.ChangLanguage("General.Cost", "هزینه");
							break;


						case (int)enumRegister.BankMiscellaneous:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							var taminMosrofBankTmp = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (taminMosrofBankTmp != null)
							{
								BRep.CustomerName = taminMosrofBankTmp.Customer_Name + " " + taminMosrofBankTmp.Customer_family;
								BRep.CustomerId = taminMosrofBankTmp.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
							break;

						case (int)enumRegister.BankMiscellaneous_2:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";
							var taminMosrofBanktmp = LstCustomer.Where(c => c.Customer_ID == item.BankID).FirstOrDefault();
							if (taminMosrofBanktmp != null)
							{
								BRep.CustomerName = taminMosrofBanktmp.Customer_Name + " " + taminMosrofBanktmp.Customer_family;
								BRep.CustomerId = taminMosrofBanktmp.Customer_ID;
							}
							BRep.OperationName = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
							break;

						case (int)enumRegister.BankTransfer:
							BRep.Remained = (tmpRemainLastAmonut -= item.Amount);
							BRep.color = System.Windows.Media.Brushes.Red;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "-";
							// The destination bank is the other detail of the same operation with
							// the incoming-transfer code, looked up in lstBankDetail.
							var bankDestination = lstBankDetail.Where(c => c.BankOperationDetail_BankOperationID == item.BankOp.BankOperation_ID && c.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer_In)).FirstOrDefault();
							if (bankDestination != null)
							{
								var bankName = Bank.Where(c => c.Bank_ID == bankDestination.BankOperationDetail_BankID).FirstOrDefault();
								if (bankName != null)
								{
									BRep.CustomerName = bankName.Bank_Name + " " + bankName.Bank_Branch;
									BRep.CustomerId = bankName.Bank_ID;
								}

							}
							BRep.OperationName = Lang.ChangLanguage("General.Trans", "انتقالی");
							break;

						case (int)enumRegister.BankTransfer_In:
							BRep.Remained = (tmpRemainLastAmonut += item.Amount);
							BRep.color = System.Windows.Media.Brushes.Green;
							BRep.Amount = item.Amount.Value.ToString("#,##") + "+";
							var bankTmp2 = lstBankDetail.Where(c => c.BankOperationDetail_BankOperationID == item.BankOp.BankOperation_ID && c.BankOperationDetail_ReferID == ((int)enumRegister.BankTransfer)).FirstOrDefault();
							if (bankTmp2 != null)
							{
								var bankName = Bank.Where(c => c.Bank_ID == bankTmp2.BankOperationDetail_BankID).FirstOrDefault();
								if (bankName != null)
								{
									BRep.CustomerName = bankName.Bank_Name + " " + bankName.Bank_Branch;
									BRep.CustomerId = bankName.Bank_ID;
								}
							}
							BRep.OperationName = Lang.ChangLanguage("General.Trans", "انتقالی");
							break;
						case (int)enumRegister.BankCollectionTasviye:
							break;
						case (int)enumRegister.BuyTasviye:
							break;
						case (int)enumRegister.CheckDocumentCollectTasviye:
							break;
						case (int)enumRegister.DraftInstallment:
							break;
						case (int)enumRegister.HavaleAghsat:
							break;
						case (int)enumRegister.CheckPass:
							break;
					}
					// These fields are set for every row, whatever its ReferID; Row numbers start
					// at 1.
					DateTime? tmpDate = null;
					if (item.BankOp.BankOperation_DateSet != null) tmpDate = item.BankOp.BankOperation_DateSet.Value;
					BRep.Amounto = item.Amount.Value;
					BRep.Row = ++RowNumber;
					BRep.Date = tmpDate;
					BRep.Refer = item.RefId.Value;
					BRep.Description = item.Desc;
					lstReport.Add(BRep);
				}
				BankReport beforeClose = new BankReport();
				beforeClose.CustomerName = Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل") + " :";
				beforeClose.Amounto = REMAIN;
				beforeClose.Remained = REMAIN;
				beforeClose.color = System.Windows.Media.Brushes.Black;
				beforeClose.Date = dtpStart.SelectedDateTime;
				lstReport.Add(beforeClose);
				lstHeader.Add(header);

				lsvReportBank.ItemsSource = null;
				lsvReportBank.ItemsSource = lstReport;
				lsvReportBank.Items.Refresh();
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Enables the end date once a start date is set. Clearing the start later leaves the end
		/// date enabled.
		/// </summary>
		private void dtpStart_SelectedDateTimeChanged_1(object sender, RoutedEventArgs e)
		{
			try
			{
				if (dtpStart.SelectedDateTime != null)
				{
					dtpEnd.IsEnabled = true;
				}
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// The operation combo can be used only while the detail radio button is checked.
		/// </summary>
		private void rdoDetailOperation_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (rdoDetailOperation.IsChecked == true) cmbOperation.IsEnabled = true; else cmbOperation.IsEnabled = false;
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Each click flips between ascending and descending date order, starting with ascending.
		/// Sorting only reorders rows already built, so each Remained value keeps the balance from
		/// the original order. Descending compares the calendar day only, and because the sort is
		/// stable, rows of the same day keep their relative order.
		/// </summary>
		private void GridViewColumnHeaderDate_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (flagDate)
					lsvReportBank.ItemsSource = ((this.lsvReportBank.ItemsSource as List<BankReport>).OrderByDescending(c => c.Date.Value.Date)).ToList();
				else
					lsvReportBank.ItemsSource = ((this.lsvReportBank.ItemsSource as List<BankReport>).OrderBy(c => c.Date.Value)).ToList();

				lsvReportBank.Items.Refresh();
				flagDate = !flagDate;
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		private void GridViewColumnHeaderTime_Click(object sender, RoutedEventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		private void btnPrint_Click_1(object sender, RoutedEventArgs e)
		{

		}



		/// <summary>
		/// Resets every filter and then closes the control through the main window.
		/// </summary>
		private void btnCancel_Click_1(object sender, RoutedEventArgs e)
		{
			try
			{
				cmbPersonName.SelectedIndex = 0;
				txtTransact1.Clear();
				txtTransact2.Clear();
				dtpStart.SelectedDateTime = null;
				dtpEnd.SelectedDateTime = null;
				rdoAllOperate.IsChecked = false;
				rdoDetailOperation.IsChecked = false;
				cmbOperation.SelectedIndex = -1;
				Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Drops any typed text that Convert.ToInt32 cannot parse, so digits get through but
		/// letters, a decimal point or a lone minus sign do not.
		/// </summary>
		private void txtTransact1_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			try
			{
				try
				{
					Convert.ToInt32(e.Text);
				}
				catch
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}

		}


		/// <summary>
		/// Rebuilds the print drop-down each time the split button loads, clearing it first so
		/// repeated Loaded events do not add duplicate buttons. Active templates whose
		/// Report_Referid equals atf are listed in Report_Pri order.
		/// </summary>
		private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
		{
			stpPrint.Children.Clear();
			var AccList = DataBase.ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();

			foreach (var item in AccList)
			{
				// The Tag is the file name up to its first dot, then the report ID, then .mrt, so
				// Bank.mrt with ID 7 becomes Bank7.mrt. The click handler loads that name from the
				// RepFile folder. The file name must contain a dot; otherwise IndexOf returns -1
				// and Substring throws.
				stpPrint.Children.Add(new Button { Content = item.Report_Title, Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt", Background = null, MinWidth = 165, BorderBrush = null });
				csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
			}
			// All buttons share one handler and are told apart by their Tag.
			foreach (var item in stpPrint.Children)
			{
				(item as Button).Click += new RoutedEventHandler(ucReportBankOperation_Click);
			}
		}
		/// <summary>
		/// Prints the bound rows with the template named by the sender's Tag, so the sender must be
		/// a Button. Nothing happens when the list is empty, and a user without access to this
		/// report only gets a message.
		/// </summary>
		private void ucReportBankOperation_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int referId = (int)enumReference.Bank_Operation_Report;
				int? id = null;
				if (ClassSettings.CheckAccessUser(referId, id))
				{
					if (lsvReportBank.Items.Count > 0)
					{
						System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
						System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
						csCompanyReport c = new csCompanyReport();
						DateTime? _Sdate = null;
						if (dtpStart.SelectedDateTime != null) _Sdate = dtpStart.SelectedDateTime.Value;
						DateTime? _EDate = null;
						if (dtpEnd.SelectedDateTime != null) _EDate = dtpEnd.SelectedDateTime.Value;
						csHeaderReport d = new csHeaderReport("", "", null, txbTitleReportBankIoeration.Text, _Sdate, _EDate, null, "", (ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName), 0);
						List<BankReport> ld = new List<BankReport>();
						// The list goes to the report as it is bound, so rows appear in whatever
						// order the date header left them, with the carried-over row included.
						ld = (this.lsvReportBank.ItemsSource as List<BankReport>);

						Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
						string ReportName = (sender as Button).Tag.ToString();
						// Templates are found relative to the process's working directory.
						report.Load(Environment.CurrentDirectory + "\\RepFile\\" + ReportName);

						// These names are the ones the template uses to refer to its data.
						report.RegBusinessObject("Bank", ld);
						report.RegBusinessObject("Header", d);
						report.RegBusinessObject("Company", c);
						report.Compile();

						report.Show();
						#region SaveLog

						ClassSettings s = new ClassSettings();
						// The log entry is written after Show is called and records the bank ID
						// and the chosen dates.
						s.SaveLog((int)enumReference.Bank_Operation_Report, BankID, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
						#endregion
					}
				}
				else
				{

					csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
					return;
				}
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Clicking the main part of the split button prints with the first template in the
		/// drop-down. It passes null event args, which the handler does not read.
		/// </summary>
		private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
		{
			if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
			{
				Button bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
				ucReportBankOperation_Click(bt, null);
			}
		}
	}
}
