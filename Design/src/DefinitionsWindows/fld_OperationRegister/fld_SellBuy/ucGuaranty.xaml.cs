/*
 * Looks up a product serial and shows its customer, expiry date, guaranty price and two history
 * lists: guaranty periods and price inquiries. Pressing Enter in txtSerial runs the lookup, going
 * through winSearchSerial first when more than one serial matches. Both load paths set the
 * SerialID field before calling LoadHistory, which reads it to fill the lists, the product and the
 * month count. From there the user can record a price inquiry or delete and edit history entries.
 * SaveGuaranty, EditGuaranty and DeleteGaranty write through the shared asan_dbAsan7 data context,
 * so their pending changes are submitted together.
 */
using AsanControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_Control.fld_SearchControl;
using DataBase;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucGuaranty.xaml
    /// </summary>
    public partial class ucGuaranty : UserControl
    {
        /// <summary>
        /// Id of the loaded serial; 0 means nothing is loaded. LoadHistory and GetGuarantyPrice
        /// read it, and btnSaveInquiry_Click records an inquiry only when it is above 0.
        /// </summary>
        int SerialID = 0;
        /// <summary>
        /// Serial text of the last successful lookup; it is cleared when a lookup fails.
        /// </summary>
        string SerialStr = "";
        /// <summary>
        /// Replaced by the out argument of every GetLoadSerialGuarantyItem call, whether or not
        /// that call succeeds.
        /// </summary>
        AccountingDataContext.Customer customer = new AccountingDataContext.Customer();
        DataBase.GetFromDatabase.GetFactorForLoad LoadOperation = new DataBase.GetFromDatabase.GetFactorForLoad();
        private List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer { get; set; }
        /// <summary>
        /// Holds winSearchSerial.SelectFactorDetailId after the dialog closes; LoadSerial2 treats 0
        /// as no selection made.
        /// </summary>
        int x = 0;
        public ucGuaranty()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the form for a serial that matched at most once; an empty string does nothing.
        /// </summary>
        private void LoadSerial(string Serial)
        {
            try
            {
                if (Serial != "")
                {
                    string FullName = "";
                    string CustomerCode = "";
                    // This local shadows the field, so the field is set through this.SerialID once
                    // the lookup succeeds.
                    int SerialID = 0;
                    string expireDate = "";
                    string GuarantyPrice = "";
                    string service = "";
                    DateTime? StartGuaranty = null;
                    // The 2 is passed as it stands. The out arguments are read only when
                    // the call returns true, and customer is written straight into the field.
                    bool test = LoadOperation.GetLoadSerialGuarantyItem(Serial, 2, out SerialID, out FullName, out CustomerCode, out customer, out expireDate, out GuarantyPrice, out service, out StartGuaranty);
                    if (test == true)
                    {
                        this.SerialID = SerialID;
                        txbCustomerCode.Text = CustomerCode;
                        txbCustomerName.Text = FullName;
                        txbExpireDate.Text = expireDate;

                        // GetGuarantyPrice returns 0 on every path, so both boxes show "0". That
                        // lets LoadHistory replace the receive price with the last guaranty's
                        // price.
                        decimal GetGuarantyPrice = this.GetGuarantyPrice(this.SerialID);
                        txbGuarantyPrice.Text = GetGuarantyPrice.ToString("n0");
                        txtRecivePrice.Text = GetGuarantyPrice.ToString("n0");

                        dtpStartGuaranty.SelectedDateTime = StartGuaranty;
                        SerialStr = Serial;

                        // Must run after this.SerialID is set, because LoadHistory queries by the
                        // field.
                        LoadHistory();
                    }

                    // On a failed lookup the header fields and both lists are cleared, and
                    // SerialID returns to 0 so an inquiry cannot be saved against the old serial.
                    if (test == false)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("سریال وارد شده صحیح نیست", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                        this.SerialID = 0;
                        txbCustomerCode.Text = "";
                        txbCustomerName.Text = "";
                        txbExpireDate.Text = "";
                        txbGuarantyPrice.Text = "";
                        SerialStr = "";
                        lsvEstelamHistory.ItemsSource=null;
                        lsvGuarantyHistory.ItemsSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Path used after winSearchSerial when several serials match. The lookup itself takes the
        /// same serial text as LoadSerial, and x only decides whether it runs. When x is 0 the
        /// message is shown and the form is cleared. When the lookup returns false, the fields keep
        /// their earlier values.
        /// </summary>
        private void LoadSerial2(string Serial)
        {
            try
            {
                if (x != 0)
                {
                    string FullName = "";
                    string CustomerCode = "";
                    int SerialID = 0;
                    string expireDate = "";
                    string GuarantyPrice = "";
                    string service = "";
                    DateTime? StartGuaranty = null;
                    bool test = LoadOperation.GetLoadSerialGuarantyItem(Serial, 2, out SerialID, out FullName, out CustomerCode, out customer, out expireDate, out GuarantyPrice, out service, out StartGuaranty);
                    if (test == true)
                    {
                        this.SerialID = SerialID;
                        txbCustomerCode.Text = CustomerCode;
                        txbCustomerName.Text = FullName;
                        txbExpireDate.Text = expireDate;

                        // The price is fixed at 0 here, so LoadHistory fills txtRecivePrice from
                        // the last guaranty, as it does on the LoadSerial path.
                        decimal GetGuarantyPrice = 0;
                        txbGuarantyPrice.Text = GetGuarantyPrice.ToString("n0");
                        txtRecivePrice.Text = GetGuarantyPrice.ToString("n0");

                        dtpStartGuaranty.SelectedDateTime = StartGuaranty;
                        SerialStr = Serial;

                        LoadHistory();
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("حتما از پنجره باز شده یکی از کالا ها را انتخاب کنید", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.SerialID = 0;
                    txbCustomerCode.Text = "";
                    txbCustomerName.Text = "";
                    txbExpireDate.Text = "";
                    txbGuarantyPrice.Text = "";
                    SerialStr = "";
                    lsvEstelamHistory.ItemsSource = null;
                    lsvGuarantyHistory.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reloads both history lists for this.SerialID. When a last guaranty exists, it also
        /// selects its product in ucProduct, copies its month count and, if needed, its price.
        /// </summary>
        private void LoadHistory()
        {
            try
            {
                int productID = 0;
                List<SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory> StGaranty = new List<SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory>();
                List<SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory> StGaranty2 = new List<SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory>();
                var lastGuaranty = LoadOperation.GetLoadGaranties(this.SerialID,out StGaranty, out StGaranty2, out productID);

                // Setting ItemsSource to null before assigning the new list makes the ListView
                // drop its old items and rebind.
                lsvGuarantyHistory.ItemsSource = null;
                lsvGuarantyHistory.ItemsSource = StGaranty;
                if (lastGuaranty != null)
                {
                    // Finds the product among ucProduct's full list by the id returned from
                    // GetLoadGaranties. Its name and code are joined with a space for display.
                    ucProduct.SelectedProduct = ucProduct.lstAllProduct.Where(w => w.Product_ID == productID).FirstOrDefault();
                    ucProduct.txbProductName.Text = ucProduct.SelectedProduct.Product_Name + " " + ucProduct.SelectedProduct.Product_Code;
                    txtGuarantyMounth.Text = lastGuaranty.Guaranty_Mounth.ToString();
                    // Keeps a receive price already entered. Only "0" or an empty box is replaced
                    // by the last guaranty's price, with null treated as 0. For example, "0"
                    // becomes 2500000 formatted with n0, which is "2,500,000" in a culture that
                    // uses commas.
                    txtRecivePrice.Text = (txtRecivePrice.Text == "0" || txtRecivePrice.Text == "") ? (lastGuaranty.Guaranty_Price ?? 0).ToString("n0") : txtRecivePrice.Text;
                    cmbProduct.SelectedIndex = 0;
                    // Setting IsDropDownOpen to true raises the combo box's DropDownOpened event,
                    // and the next line closes it again at once.
                    cmbProduct.IsDropDownOpen = true;
                    cmbProduct.IsDropDownOpen = false;
                }
                lsvEstelamHistory.ItemsSource = null;
                lsvEstelamHistory.ItemsSource = StGaranty2;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Queries the guaranty rows that are not recycled (Recycle false or null) for the serial
        /// held in the field. The query result is kept only in a local list, and the method returns
        /// 0 whether the query succeeds or throws.
        /// </summary>
        public decimal GetGuarantyPrice(int idSerial)
        {
            List<AccountingDataContext.Guaranty> Guaranty = null;
            try
            {
                Guaranty = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Guaranties.Where(w=>w.Guaranty_SerialID == SerialID && (w.Guaranty_Recycle == false || w.Guaranty_Recycle == null)).ToList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return 0;
        }

        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // GetProductSerial receives the trimmed text; more than one match means the user
                // must pick a row in winSearchSerial first.
                if (e.Key == Key.Return)
                {

                    List<AccountingDataContext.ProductSerial> ProductSerial = LoadOperation.GetProductSerial(txtSerial.Text.Trim());
                    if (ProductSerial.Count > 1)
                    {
                        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchSerial win = new winSearchSerial(txtSerial.Text);
                        // ShowDialog blocks until the window closes, so x is read only after the
                        // user has chosen or closed it.
                        win.ShowDialog();
                        x = win.SelectFactorDetailId;
                        LoadSerial2(txtSerial.Text);
                    }
                    else
                    {
                        LoadSerial(txtSerial.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts the cursor in the serial box so the user can type and press Enter at once.
                txtSerial.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Inserts a new guaranty row stamped with the current time and user and submits at once.
        /// It returns the Guaranty_ID read back after SubmitChanges, or 0 when anything throws, so
        /// callers can treat 0 as failure.
        /// </summary>
        public int SaveGuaranty(int SerialID , DateTime StartDateGuaranty , decimal Price , int Mounth, int? factorDetailID,string Description)
        {

            try
            {
                AccountingDataContext.Guaranty guaranty = new AccountingDataContext.Guaranty();

                guaranty.Guaranty_StartDate = StartDateGuaranty;
                guaranty.Guaranty_DateSet = DateTime.Now;
                guaranty.Guaranty_Description = Description;
                guaranty.Guaranty_Mounth = Mounth;
                guaranty.Guaranty_Price = Price;
                guaranty.Guaranty_SerialID = SerialID;
                guaranty.Guaranty_USID = DataBase.ClassDataBaseAsan7.USID;
                guaranty.Guaranty_FactorDetailID = factorDetailID;

                DataBase.ClassDataBaseAsan7.asan_dbAsan7.Guaranties.InsertOnSubmit(guaranty);
                // SubmitChanges on the shared context also sends any other pending changes, such
                // as recycle flags set by DeleteGaranty.
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                return guaranty.Guaranty_ID;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return 0;
        }

        private void btnSaveInquiry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access check 599 must pass before anything else happens.
                if (DataBase.ClassSettings.CheckAccessUser(599) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("شما اجازه دسترسی به این قسمت را ندارید", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (SerialID>0 && SharedDLL.AsanMessageBox.csAsanMessageBox.Show("آیا میخواهید ثبت استعلام مبلغ گارانتی انجام شود؟", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    AccountingDataContext.EstelamGuaranty es = new AccountingDataContext.EstelamGuaranty();
                    es.EstelamGuaranty_Date = DateTime.Now;
                    es.EstelamGuaranty_Description = txtDescription.Text;
                    // decimal.Parse accepts the thousands separators that the n0 format wrote, so
                    // "2,500,000" parses to 2500000 under a culture that uses commas. Text that is
                    // not a number throws, and the catch reports it.
                    es.EstelamGuaranty_Price = decimal.Parse(txtRecivePrice.Text);
                    es.EstelamGuaranty_SerialID = this.SerialID;
                    es.EstelamGuaranty_USID = SharedDLL.SharedClassStatic.USID;
                    var lb = new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().SaveEstalam(es);
                    if (lb == true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("استعلام با موفقیت ثبت شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // After a successful save, this control is closed and a fresh ucGuaranty
                        // is opened in its place, which resets the whole form.
                        var ucG = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucGuaranty();
                        Classes.StaticVariable.mainWindows.closeWin(this,true);
                        Classes.StaticVariable.mainWindows.openWindowModel(ucG);
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("استعلام با موفقیت انجام نشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save button and the receive button both call TamdidGuaranty, differing only
                // in the flag they pass.
                TamdidGuaranty(false);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveRecive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TamdidGuaranty(true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Implemented as a soft delete of the old row followed by a new insert, so the returned id
        /// belongs to the new row, not garantyID. The recycle flags are submitted by the
        /// SubmitChanges inside SaveGuaranty.
        /// </summary>
        public int EditGuaranty(int garantyID, int SerialID, DateTime StartDateGuaranty, decimal Price, int Mounth, int? factorDetailID, string Description)
        {
            DeleteGaranty(garantyID);

            var GaranID = SaveGuaranty(SerialID, StartDateGuaranty, Price, Mounth, factorDetailID, Description);
            
            return GaranID;
        }
        /// <summary>
        /// Marks the row as recycled with the time and user rather than removing it. It does not
        /// submit, so the change stays pending in the shared context until the next SubmitChanges.
        /// An id with no row does nothing.
        /// </summary>
        public void DeleteGaranty(int garantyID)
        {
            try
            {
                var GarantyDelete = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Guaranties.Where(w => w.Guaranty_ID == garantyID).FirstOrDefault();
                if (GarantyDelete != null)
                {
                    GarantyDelete.Guaranty_Recycle = true;
                    GarantyDelete.Guaranty_RecycleDate = DateTime.Now;
                    GarantyDelete.Guaranty_RecycleUSID = DataBase.ClassDataBaseAsan7.USID;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvGuarantyHistory.SelectedItem != null)
                {
                    // Deleting needs access right 598; the check runs only when a row is selected.
                    if (DataBase.ClassSettings.CheckAccessUser(598) == false)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("شما اجازه دسترسی به این قسمت را ندارید", "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("آیا میخواهید گارانتی از تاریخ " + (lsvGuarantyHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory).StartDate.ToShortDateString()
                        + " تا تاریخ " + (lsvGuarantyHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory).ExpireDate.ToShortDateString()
                        + " حذف گردد؟ "
                        , "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {

                        var factor = new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().DeleteGuaranty((lsvGuarantyHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory).GuarantyID);
                        if (factor)
                        {
                            (lsvGuarantyHistory.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory>).Remove(lsvGuarantyHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory);
                            lsvGuarantyHistory.Items.Refresh();

                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("گارانتی با موفقیت حذف شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در حذف گارانتی", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void menuEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvGuarantyHistory.SelectedItem != null)
                {
                    // The edit window gets only the guaranty id. The list is reloaded after the
                    // dialog closes, whatever the user did there.
                    var Gaw = new winEditGuaranty((lsvGuarantyHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Garanty.csGuarantyHistory).GuarantyID);
                    Gaw.ShowDialog();
                    LoadHistory();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ConverGuarantyAsan6()
        {

            try
            {
                // Collects ids of products whose names match Persian keyword combinations. Because
                // && binds tighter than ||, the two spellings grouped in parentheses must each
                // appear together with the following word.
                var allSerial = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Name.Contains("تعویض") ||
                    w.Product_Name.Contains("قفل شکسته") || w.Product_Name.Contains("تبدیل به چند") ||( w.Product_Name.Contains("تغییر")||w.Product_Name.Contains("تغیر")) && w.Product_Name.Contains("نسخه") ||
                    w.Product_Name.Contains("تبدیل حسابداری به انبارداری") ||
                    (w.Product_Name.Contains("تبدیل") && w.Product_Name.ToLower().Contains("lpt")) ||
                    w.Product_Name.Contains("حسابداری آسان") ||
                    (w.Product_Name.Contains("تبدیل") && (w.Product_Name.Contains("شبکه")||w.Product_Name.Contains("نسخه") || w.Product_Name.Contains("نرم افزار"))) ||
                    (w.Product_Name.Contains("نرم")&& w.Product_Name.Contains("افزار") && (w.Product_Name.Contains("حسابداری")||w.Product_Name.Contains("آسان")))


                    ).Select(s=>s.Product_ID).ToList();

                var year = new System.Globalization.PersianCalendar().ToDateTime(1391, 9, 18, 0, 0, 0, 0);
                // productserial is an in-memory list, so the joins below run through Enumerable.
                // Each joined table is read in full and joined in memory, which also allows
                // Regex.Split in the group key.
                var productserial = DataBase.ClassDataBaseAsan7.asan_dbAsan7.ProductSerials.ToList();
                // Groups serials by their first run of exactly eight digits. For example,
                // Regex.Split on \D+ turns "AB12345678-9" into "", "12345678" and "9", giving the
                // key "12345678". A serial with no eight-digit run gets a null key.
                var pro2014 =
                    from s in productserial
                    join f in DataBase.ClassDataBaseAsan7.asan_dbAsan7.FactorDetails on s.ProductSerial_FactorDetailID equals f.FactorDetail_ID
                    select new { s, f } into a
                    join p in DataBase.ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w =>
                        w.Product_Code == 998203 ||
                        w.Product_Code == 998203001 ||
                        w.Product_Code == 998208


                        ) on a.f.FactorDetail_ProductID equals p.Product_ID
                    select a.s into batch
                    group batch by System.Text.RegularExpressions.Regex.Split(batch.ProductSerial_Serial, "\\D+").Where(w => w.Length == 8).FirstOrDefault() into g
                    select g;


                int yes1 = 0;
                int yes2 = 0;
                int no = 0;
                foreach (var item in pro2014.ToList())
                {
                    string seriall = "";
                }
                MessageBox.Show(no.ToString());
                MessageBox.Show("نداره = " + yes2);
                MessageBox.Show("زیاد داره = " + yes1);

            
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs ConverGuarantyAsan6, which reports its counters in three message boxes.
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            ConverGuarantyAsan6();
        }

        private void txtSerial_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Each time the drop-down opens, ucProduct.isGaranty is set to true. The two
        /// ucSearchProduct instances are built with true passed to their constructor, and the first
        /// one gets a single space as its search text.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                var seraxxx = new SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct(true);
                seraxxx.txtSearchAll.Text = " ";
                ucProduct.isGaranty = true;
                var serax = new SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct(true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
