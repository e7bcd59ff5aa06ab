/*
 * Runs a tabbed conversion wizard that moves records read from a legacy data folder into the
 * database behind ClassDataBaseAsan7. btnedame_Click checks the folder and offers a backup. It
 * then clears the target through CreateDataBase.DeleteData, loads the legacy lists with fillList6
 * and unlocks the tabs. Each later button runs one conversion step and enables the button or tab
 * for the next step. Fields of the partial class carry AsanAddress, progressBar and the legacy
 * lists between handlers, so each step relies on earlier steps having filled them. ConvertBankOp
 * builds bank operations and two-row accounting documents in memory and writes them with four bulk
 * inserts.
 */
namespace Design.ConvertAsan6ToAsan7
{
    using Design;
    using Design.Classes;
    using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
    using Design.DefinitionsWindows.fld_BackUpAndRestor;
    using SharedDLL.fld_Control.fld_SearchControl;
    using SharedDLL.fld_ControlClass.classes;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using SharedDLL;
    using DataBase;
    using SharedDLL.AsanMessageBox;
    using System.Data.Linq;
    public partial class UcSyncAsanOldToNew : System.Windows.Controls.UserControl, IUcSyncAsanOldToNew
    {
        /// <summary>
        /// Converts legacy bank journal rows (lstroznamebankasn6) into accounting documents, and
        /// for one kind of row also into bank operations with details. Ids are assigned locally by
        /// counting up from the current maximums, so nothing is written until both loops finish.
        /// Any exception is passed to ClassExceptions.exeption, and the status text is then left
        /// unchanged.
        /// </summary>
        private void ConvertBankOp()
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = ClassDataBaseAsan7.ConnectionString;
                List<Bank> lstbank = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                // Rows with Atf 21 go to the first loop and rows with Atf 52 go to the second.
                // Rows with any other Atf value are ignored here.
                List<Asan.RoznameBank> lstRecive = lstroznamebankasn6.Where(w => w.Atf == 21).ToList();
                List<Asan.RoznameBank> lstPay = lstroznamebankasn6.Where(w => w.Atf == 52).ToList();
                // The first cash record supplies both the cash coding credited in the first loop
                // and the customer id written on every bank operation detail.
                var cash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();       
                int i6 = lstRecive.Count();
                i6 = lstRecive.Count();
                List<Bank> list = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                List<BankOperation> lstBankOperation = new List<BankOperation>();
                List<BankOperationDetail> lstBankOperationDetail = new List<BankOperationDetail>();
                List<SharedDLL.DocumentEngine.RowDoc> lstRowDos = new List<SharedDLL.DocumentEngine.RowDoc>();
                List<AccountingDocument> lstDoc = new List<AccountingDocument>();

                int id = 0;
                int id2 = 0;
                // The stored procedures return the highest existing ids, or 0 when null. New ids
                // continue from these values. For example, maxima of 100 and 40 give the first Atf
                // 21 row document id 101 and bank operation id 41.
                id = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;
                id2 = SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperationeMaxId().FirstOrDefault().maxId ?? 0;



              
                // Each Atf 21 row advances both counters. It produces one bank operation, one
                // detail that points at that operation through id2, two document rows and one
                // document.
                foreach (var item in lstRecive)
                {
                    id++;
                    id2++;
                    var cus = lstCustomerAsan7.Where(w => w.Customer_CustomerCode == item.PersonID).FirstOrDefault();
                    // The bank operation links to its accounting document through id. The detail
                    // below links to the operation through id2, which has to match the id the
                    // operation receives when it is inserted.
                    BankOperation bnkO = new BankOperation
                    {
                        BankOperation_Date = DateTimeConvert(item.Date.ToString()),
                        BankOperation_USID = ClassDataBaseAsan7.USID,
                        BankOperation_DateSet = DateTime.Now,
                        BankOperation_RecivePaymentID =null,
                        BankOperation_Recycle = false,
                        BankOperation_AccDocumentID = id,
                    };
                    lstBankOperation.Add(bnkO);
                    BankOperationDetail bkODetail = new BankOperationDetail
                    {
                        BankOperationDetail_BankOperationID = id2,
                        BankOperationDetail_Amount = decimal.Parse(item.Price.ToString()),
                        BankOperationDetail_CustomerID = cash.Cash_ID,
                        BankOperationDetail_TransactionNumber = item.chequeNumber.ToString(),
                    };
                    // The bank is found by comparing its Bank_Address with the row's AnbarID as
                    // text. The bank's Bank_Coding becomes the account debited here and credited
                    // in the second loop.
                    var bnk3 = lstbank.Where(w => w.Bank_Address == item.AnbarID.ToString()).FirstOrDefault();
                    long cmbd2 = bnk3.Bank_Coding.Value;
                    bkODetail.BankOperationDetail_ReferID = 15;
                    bkODetail.BankOperationDetail_BankID = bnk3.Bank_ID;
                    bkODetail.BankOperationDetail_Description = item.SHR11;
                    bkODetail.BankOperationDetail_CurrencyID = 1;
                    lstBankOperationDetail.Add(bkODetail);
                    // The first row credits the cash coding with the row's price. The matching row
                    // below debits the bank coding with the same price, so each document's debit
                    // and credit are equal.
                    var row = new SharedDLL.DocumentEngine.RowDoc();
                    row.AccDocumentID = id;
                    row.CodingID = cash.Cash_Coding;
                    row.Count = null;
                    row.DebtorAmount = null;
                    row.CreditorAmount = decimal.Parse(item.Price.ToString());
                    row.CurrencyID = 1;
                    row.Currencyfee = 1;
                    row.Description = "";
                    row.Row = null;

                    lstRowDos.Add(row);


                    var row1 = new SharedDLL.DocumentEngine.RowDoc();
                    row1.AccDocumentID = id;
                    row1.CodingID = cmbd2;
                    row1.Count = null;
                    row1.DebtorAmount = decimal.Parse(item.Price.ToString());
                    row1.CreditorAmount = null;
                    row1.CurrencyID = 1;
                    row1.Currencyfee = 1;
                    row1.Description = "";

                    lstRowDos.Add(row1);


                    // The document number is the bank operation id (id2), and the document id and
                    // IDCode are both id. With the numbers above, the first document gets id 101
                    // and number 41.
                    AccountingDocument ad = new AccountingDocument();
                    ad.AccountingDocument_Number = id2;
                    ad.AccountingDocument_ReferID = 15;
                    ad.AccountingDocument_IDCode = id;
                    ad.AccountingDocument_Recycle = false;
                    ad.AccountingDocument_DateDoc = DateTimeConvert(item.Date.ToString());
                    ad.AccountingDocument_DateSet = DateTime.Now;
                    ad.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    ad.AccountingDocument_ID = id;
                    lstDoc.Add(ad);

                }
                // Atf 52 rows advance only id, continuing after the first loop. After three Atf 21
                // rows starting from 100, the first Atf 52 document gets id 104. These rows create
                // no bank operation or detail.
                foreach (var item in lstPay)
                {
                    id++;

                    var bnk3 = lstbank.Where(w => w.Bank_Address == item.AnbarID.ToString()).FirstOrDefault();
                    long cmbd2 = bnk3.Bank_Coding.Value;
                    var cus = lstCustomerAsan7.Where(w => w.Customer_CustomerCode == item.PersonID).FirstOrDefault();
                    var row = new SharedDLL.DocumentEngine.RowDoc();
                    // A new DocumentEngin1 is created for every row. It supplies the CashExpense
                    // primary code, which is debited while the bank coding is credited with the
                    // same price.
                    SharedDLL.DocumentEngine.DocumentEngin1 de = new SharedDLL.DocumentEngine.DocumentEngin1();
                    row.AccDocumentID = id;
                    row.CodingID = de.GetPrimaryCode(SharedDLL.DocumentEngine.DocumentEngin1.PrimaryCode.CashExpense, null);
                    row.Count = null;
                    row.DebtorAmount = decimal.Parse(item.Price.ToString());
                    row.CreditorAmount = null;
                    row.CurrencyID = 1;
                    row.Currencyfee = 1;
                    row.Description = "";
                    row.Row = null;
                    lstRowDos.Add(row);


                    var row1 = new SharedDLL.DocumentEngine.RowDoc();
                    row1.AccDocumentID = id;
                    row1.CodingID = cmbd2;
                    row1.Count = null;
                    row1.DebtorAmount = null;
                    row1.CreditorAmount = decimal.Parse(item.Price.ToString());
                    row1.CurrencyID = 1;
                    row1.Currencyfee = 1;
                    row1.Description = "";
                    lstRowDos.Add(row1);


                    AccountingDocument ad = new AccountingDocument();
                    // Unlike the first loop, these documents get number 0 and ReferID 0.
                    ad.AccountingDocument_Number = 0;
                    ad.AccountingDocument_ReferID = 0;
                    ad.AccountingDocument_IDCode = id;
                    ad.AccountingDocument_Recycle = false;
                    ad.AccountingDocument_DateDoc = DateTimeConvert(item.Date.ToString());
                    ad.AccountingDocument_DateSet = DateTime.Now;
                    ad.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    ad.AccountingDocument_ID = id;
                    lstDoc.Add(ad);

                }
                // Documents are inserted before the rows and bank operations that carry their ids.
                // Bank operations are inserted before the details that reference them through id2.
                InsertFactorDocument(lstDoc, sqlConnection);
                InsertFactorDocumentdetail(lstRowDos, sqlConnection);
                InsertBulkBankOperation(lstBankOperation, sqlConnection);
                InsertBulkBankOperationdetail(lstBankOperationDetail, sqlConnection);

                txbproductEndstatus.Text = "0";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Shows WinMessageAlert modally when the control loads. Unless the dialog sets dontClose,
        /// the main window closes this control straight away.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

            WinMessageAlert WinMessageAlert = new WinMessageAlert();
            WinMessageAlert.ShowDialog();
            if (!WinMessageAlert.dontClose)
                StaticVariable.mainWindows.closeWin(this, true);

        }

        private void btnedame_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                // The path is built by plain concatenation, so the folder text must end with a
                // backslash. btnchooseDir_Click appends one.
                if (!File.Exists(txtAsanDir.Text + "shs.dat"))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AsanFileNotFound", "مسیر فایل آسان درست وارد نشده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                // If the user answers Yes, a backup runs in a modal window and the user is asked
                // again before the target data is deleted. Answering No to that second question
                // leaves the wizard unchanged. If the user answers No to the first question, the
                // data is deleted at once and transactionmodelloff also runs.
                MessageBoxResult res1 = csAsanMessageBox.Show(Lang.ChangLanguage("Message.QuestionBackUp", "آیا می خواهید از اطلاعات فعلی پشتیبان تهیه کنید؟"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

                if (res1 == MessageBoxResult.Yes)
                {
                    progressBar.SetProgress(1, " عملیات پشتیبان گیری از  پایگاه داده", false, 1);
                    UcBackUp ucBackUp = new UcBackUp();
                    Window window = new Window();
                    window.Content = ucBackUp;
                    window.ShowDialog();
                    MessageBoxResult res = csAsanMessageBox.Show(Lang.ChangLanguage("Message.QuestionCounti", "آیا می خواهید ادامه دهید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (res == MessageBoxResult.Yes)
                    {
                        btnedame.IsEnabled = false;
                        WinStatusConvert WinStatusConvert = new WinStatusConvert();
                        WinStatusConvert.Show();
                        // WinStatusConvert is shown without blocking while DeleteData runs, and is
                        // closed right after the call returns.
                        new CreateDataBase().DeleteData(1, progressBar, null);
                        WinStatusConvert.Close();

                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    new CreateDataBase().DeleteData(1, progressBar, null);
                    transactionmodelloff();
                }
                // AsanAddress is set only after the target has been cleared. fillList6 runs after
                // that, and only then are the tabs unlocked.
                AsanAddress = txtAsanDir.Text;
                fillList6();

                tbmain.IsEnabled = true;
                tbItcustomer.IsEnabled = true;
                tbItConvertProduct.IsEnabled = true;
                tbItVisitor.IsEnabled = true;
                tbItsellbuy.IsEnabled = true;
                tbItProduct.IsEnabled = true;
                progressBar.SetProgress(0, "اتمام عملیات آماده سازی پایگاه داده", true, 1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// Opens the shared con field and runs a command that switches to master and sets the model
        /// database's recovery model to BULK_LOGGED. SQL Server copies its model database when it
        /// creates a new database. The connection and command are kept in the fields con and cmd.
        /// </summary>
        private void transactionmodelloff()
        {
            con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
            con.Open();
            cmd = new SqlCommand(" USE master ALTER DATABASE   model SET RECOVERY BULK_LOGGED", con);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the wizard to its start. Every step tab, every next button and the tab control
        /// are disabled, and the customer tab is selected again.
        /// </summary>
        private void Startfromfirst()
        {
            tbItcustomer.IsEnabled = false;
            tbItVisitor.IsEnabled = false;
            tbItProduct.IsEnabled = false;
            tbItsellbuy.IsEnabled = false;
            btnNextToLast.IsEnabled = false;
            btnNextToProduct.IsEnabled = false;
            btnNextToVesitor.IsEnabled = false;
            btnEndConvert.IsEnabled = false;
            tbmain.IsEnabled = false;
            tbItcustomer.IsSelected = true;
            tbmain.UpdateLayout();

        }

        /// <summary>
        /// Converts persons, then enables the move to the visitor step. It also disables this
        /// button, and btnNextToProduct_Click checks that disabled state.
        /// </summary>
        private void btnCustomerconvert_Click(object sender, RoutedEventArgs e)
        {
            progressBar.SetProgress(0, " آغاز عملیات تبدیل اشخاص", false, 1);
            convertPersons(progressBar);
            btnNextToVesitor.IsEnabled = true;
            btnCustomerconvert.IsEnabled = false;
            txbcuEndstatus.Text = Lang.ChangLanguage("General.CustomerSuccessfully", "اشخاص با موفقیت ثبت گردید");
        }

        private void btnVisitorconvert_Click(object sender, RoutedEventArgs e)
        {
            progressBar.SetProgress(1, " آغاز عملیات تبدیل ویزیتورها", false, 1);
            ConvertVisitor(progressBar);
            btnNextToProduct.IsEnabled = true;
            txbvisitorEndstatus.Text = Lang.ChangLanguage("General.VisitorSuccessfully", "ویزیتورها با موفقیت ثبت گردید");
            btnVisitorconvert.IsEnabled = false;
        }

        /// <summary>
        /// Resets the progress text and reloads ucParentVisitor before showing the visitor tab.
        /// </summary>
        private void btnNextToVesitor_Click(object sender, RoutedEventArgs e)
        {
            txbprogress.Text = "0";
            tbItVisitor.IsEnabled = true;
            ucParentVisitor.LoadAgain(null);
            tbItVisitor.IsSelected = true;
            tbmain.UpdateLayout();
        }


        private void btnNextToProduct_Click(object sender, RoutedEventArgs e)
        {
            // Moves on only when both btnProductconvert and btnCustomerconvert are disabled.
            // btnCustomerconvert becomes disabled in its own click handler once persons are
            // converted.
            if (btnProductconvert.IsEnabled == false && btnCustomerconvert.IsEnabled == false)
            {
                tbItProduct.IsEnabled = true;
                tbItProduct.IsSelected = true;
                tbmain.UpdateLayout();
            }
        }

        private void btnNextToLast_Click(object sender, RoutedEventArgs e)
        {
            tbItsellbuy.IsEnabled = true;
            tbItsellbuy.IsSelected = true;
            tbmain.UpdateLayout();
        }


        /// <summary>
        /// The description list is loaded from AsanAddress before any of the optional conversions
        /// run. Each checked box then runs its own conversion in a fixed order.
        /// </summary>
        private void btnProductAndSellBuyconvert_Click(object sender, RoutedEventArgs e)
        {
            Stopwatch st = new Stopwatch();
            st.Start();

            lstSescriptionAll = Asan.RoznameDescription.GetRoznameDescription(AsanAddress).ToList();
            if (chksellBuy.IsChecked == true)
            {
                ConvertSellBuy(progressBar);

            }
            if (chkinoutProduct.IsChecked == true)
            {
                convertEnterExiteProduct(progressBar);

            }
            if (chkRecivePayDocument.IsChecked == true)

            {
                // In the receipt and payment branch, bank codings are converted first, then
                // receipts and payments, documents and cheque operations. The stopwatch is stopped
                // and its elapsed time shown only in this branch.
                ConvertBankCoding(progressBar);
                ConvertPayAnsReciveNew(progressBar);
                ConvertDocument(progressBar);
                ConvertCheckOperationnew(progressBar);
                st.Stop();
                csAsanMessageBox.Show(Lang.ChangLanguage("General.ReceivePayment", "دریافت و پرداخت") + " " + st.Elapsed.ToString(), "", MessageBoxButton.OK);
            }
            txbproductEndstatus.Text = Lang.ChangLanguage("General.BecomeSuccess", "تبدیل با موفقیت انجام شد");
            // The product-movement checkbox on its own does not unlock the last step or disable
            // this button.
            if (chksellBuy.IsChecked == true || chkRecivePayDocument.IsChecked == true)
            {
                btnNextToLast.IsEnabled = true;
                btnProductAndSellBuyconvert.IsEnabled = false;
            }
        }

        /// <summary>
        /// Despite its name, this handler converts only production records, and does so only when
        /// chkProduce is checked. With the box unchecked, nothing changes.
        /// </summary>
        private void btnRecivePayDocumentconvert_Click(object sender, RoutedEventArgs e)
        {
            if (chkProduce.IsChecked == true)
            {
                progressBar.SetProgress(1, " آغاز عملیات تبدیل تولید", false, 1);
                ConvertProduce(progressBar);
                btnRecivePayDocumentconvert.IsEnabled = false;
                btnEndConvert.IsEnabled = true;
                progressBar.SetProgress(0, "اتمام", true, 1);
                txbRecivPayEndstatus.Text = Lang.ChangLanguage("General.ProductionRecordsWereSuccessfully", "اسناد تولید با موفقیت ثبت گردید");
            }

        }

        private void btnkhyer_Click(object sender, RoutedEventArgs e)
        {

            StaticVariable.mainWindows.closeWin(this, true);
        }

        private void btnchooseDir_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fb = new FolderBrowserDialog();
            System.Windows.Forms.DialogResult rs = fb.ShowDialog();
            if (rs == System.Windows.Forms.DialogResult.OK)
            {
                // A trailing backslash is added so that btnedame_Click can append the file name
                // directly to this path.
                string s = fb.SelectedPath.ToString() + "\\";
                txtAsanDir.Text = s;
                AsanAddress = s;
            }
        }

        /// <summary>
        /// Checking the product box enables the sell/buy and product-movement options that
        /// btnProductAndSellBuyconvert_Click reads.
        /// </summary>
        private void chkproduct_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                chksellBuy.IsEnabled = true;
                chkinoutProduct.IsEnabled = true;
            }
            catch (Exception ex)
            {

            }
        }

        private void chkproduct_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing IsChecked as well as disabling both boxes keeps
                // btnProductAndSellBuyconvert_Click from running those conversions while the
                // product box is off.
                chksellBuy.IsChecked = false;
                chksellBuy.IsEnabled = false;
                chkinoutProduct.IsEnabled = false;
                chkinoutProduct.IsChecked = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void btnProductconvert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                convertProduct(progressBar);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNextToCustomer_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
