/*
 * A WPF user control that edits the single partnership configuration record, which links this
 * installation to a remote server, a visitor, a default product and a default parent customer. The
 * constructor loads any stored record into the text boxes and into the product and customer
 * holders, then sets flagLoad so the auto-send handlers start writing only after that. Validating
 * a visitor code asks the server for the visitor, parses its reply and opens a confirmation
 * dialog; a confirmed VisitorID and VisitorPercent are kept for BtnRegister_OnClick to save.
 * saveindb edits the stored record if it exists or inserts one with ID 1. It runs from the queue
 * button and after a product or parent customer is picked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;

using BellCenterClient;

using Design.DefinitionsWindows.fld_OperationRegister;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using MessageBox = System.Windows.MessageBox;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    public partial class ucPartnershipSetting
    {
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds the trimmed server address. TxtServerAddress_OnTextChanged keeps it in step with
        /// txtServerAddress, and it is passed to the visitor lookup and to the validation dialog.
        /// </summary>
        public string ServerConnection = "";
        /// <summary>
        /// Zero means no visitor has been validated in this session. LoadConfig does not fill it,
        /// so it stays 0 until BtnValidate_OnClick succeeds. A rejected validation dialog resets it
        /// to 0, and the register and insert paths store it as it stands.
        /// </summary>
        public int VisitorID = 0;
        /// <summary>
        /// Text form of the visitor's sales percent from the server. The save paths store an empty
        /// value as 0 and parse any other value with decimal.Parse.
        /// </summary>
        private string VisitorPercent = "";

        /// <summary>
        /// Stays false until LoadConfig has read a stored record. Setting chkAutoSend.IsChecked
        /// during loading may raise the Checked or Unchecked handlers, and this flag makes them
        /// return without writing. If no record exists, it stays false, so toggling auto-send does
        /// nothing for the life of this control.
        /// </summary>
        private Boolean flagLoad = false;

        /// <summary>
        /// Current default product and parent customer. After loading, only their IDs are set; the
        /// search windows replace the whole objects. saveindb and the auto-send handlers read their
        /// IDs.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct csproduct = new SharedDLL.fld_ControlClass.csProduct();
        SharedDLL.fld_ControlClass.csCustomer csCustomer = new SharedDLL.fld_ControlClass.csCustomer();

        public ucPartnershipSetting()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the named controls that call
            // creates.
            LoadConfig();



        }

        public void LoadConfig()
        {

            try
            {
                // When no record exists, the controls keep their XAML defaults and flagLoad stays
                // false.
                Boolean b = new RepositoryService().GetAnyMosharekati();
                if (b)
                {
                    AccountingDataContext.ConfigMosharekati cm = new RepositoryService().GetMosharekati();
                    txtServerAddress.Text = cm.ConfigMosharekati_ServerAddress;
                    txtQueueAddress.Text = cm.ConfigMosharekati_QueueAddress;
                    txbVisitorPercent.Text = cm.ConfigMosharekati_VisitorPercent.ToString();
                    txtVisitorCode.Text = cm.ConfigMosharekati_VisitorCoding.ToString();


                    // A missing product ID is looked up as 0, and a product that is not found
                    // gives an empty name instead of throwing.
                    txbProductName.Text = new RepositoryService().GetProduct(cm.ConfigMosharekati_IdProduct ?? 0, null)?.Product_Name ??
                                          "";
                    AccountingDataContext.Customer cusParent = new RepositoryService().GetCustomer(cm.ConfigMosharekati_DefaultCustomerParentID ?? 0);
                    // The parent shows as name and family joined by a space, or as empty text when
                    // no customer matches the stored ID.
                    txbParentName.Text = cusParent != null ? cusParent.Customer_Name + " " + cusParent.Customer_family : "";
                    csproduct.Product_ID = cm.ConfigMosharekati_IdProduct ?? 0;
                    csCustomer.Customer_ID = cm.ConfigMosharekati_DefaultCustomerParentID ?? 0;
                    chkServer.IsChecked = cm.ConfigMosharekati_IsServer;
                    // The visitor name is not stored in the record, so it is blank until a new
                    // validation fills it.
                    txbVisitorName.Text = "";


                    chkAutoSend.IsChecked = cm.ConfigMosharekati_AutoSendFactor ?? false;
                    // Set last, after chkAutoSend has been assigned, so the assignment above
                    // cannot trigger a save.
                    flagLoad = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }



        #region Event



        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Key filter for the visitor code box. Digits, keypad digits, Backspace and NumLock pass
        /// through. Return starts validation, which needs the text to parse as a long. Any other
        /// key, including Tab and Delete, is marked handled so the box ignores it.
        /// </summary>
        private void TxtVisitorCode_OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.Back:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                case Key.NumLock:

                    break;
                case Key.Return:

                    // The KeyEventArgs is passed on as the RoutedEventArgs that the click handler
                    // expects, which works because it derives from that type.
                    BtnValidate_OnClick(sender, e);
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        private void BtnRegister_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the two text boxes are checked here. VisitorID and VisitorPercent are saved
                // as they stand from the last validation, which gives 0 and 0 if none has run.
                if (!string.IsNullOrEmpty(txtServerAddress.Text.Trim()) && !string.IsNullOrEmpty(txtVisitorCode.Text.Trim()))
                {
                    AccountingDataContext.ConfigMosharekati configMosharekati = new AccountingDataContext.ConfigMosharekati()
                    {
                        ConfigMosharekati_ID = 1,
                        ConfigMosharekati_ServerAddress = txtServerAddress.Text.Trim(),
                        ConfigMosharekati_QueueAddress = txtQueueAddress.Text.Trim(),
                        ConfigMosharekati_VisitorCoding = long.Parse(txtVisitorCode.Text.Trim()),
                        ConfigMosharekati_VisitorPercent = !string.IsNullOrEmpty(VisitorPercent) ? decimal.Parse(VisitorPercent) : 0,
                        ConfigMosharekati_VisitorID = VisitorID,
                    };

                    // A positive result shows the success message. Any other result shows nothing,
                    // and exceptions such as a visitor code too long for a long go to the catch
                    // block.
                    int result = new InsertEditVisitorConfiguration().InsertVisitorConfiguration(configMosharekati, SharedDLL.SharedClassStatic.USID);
                    if (result > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Specification Has Been Successfully Registered", "مشخصات با موفقیت ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Please Confirm Your Code First", "لطفا ابتدا کد خود را تایید نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnValidate_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("1 : before check txt visitor Code ");
                var visitorname = "";

                // Both the visitor code and the server address must be non-blank before the server
                // is contacted.
                if (!string.IsNullOrEmpty(txtVisitorCode.Text.Trim()) && !string.IsNullOrEmpty(txtServerAddress.Text.Trim()))
                {
                    if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("2 : after check txt visitor Code ");
                    var visitorCode = long.Parse(txtVisitorCode.Text.Trim());
                    // An empty or null reply skips the parsing. VisitorID then keeps whatever
                    // value it already had, and the check below uses that value.
                    var ret = new Validate().GetVisitor(ServerConnection, visitorCode);
                    if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("3 : after validate get visitor ");
                    if (!string.IsNullOrEmpty(ret))
                    {
                        // The server reply is taken as a JSON object wrapped in extra outer
                        // characters and escaped quotes. The first two and last two characters are
                        // cut off, then the string escaping is undone, before it is deserialized. For
                        // example, a 10-character reply keeps only its 6 middle characters
                        // (indexes 2 to 7).
                        ret = ret.Substring(2, ret.Length - 4);
                        ret = Newtonsoft.Json.JsonConvert.DeserializeObject<string>("\"" + ret + "\"");
                        // The unescaped text is parsed as a Visitor. Its sales percent is turned
                        // into text here and parsed back with decimal.Parse at save time, both
                        // using the current culture.
                        var visitor = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountingDataContext.Visitor>(ret);
                        visitorname = visitor.Visitor_Name + " " + visitor.Visitor_Family;
                        VisitorID = visitor.Visitor_Id;
                        VisitorPercent = visitor.Visitor_Sales_Percent.ToString();
                    }
                    // A positive ID, whether from this reply or kept from earlier, leads to the
                    // confirmation dialog; zero shows the wrong-code message.
                    if (VisitorID > 0)
                    {
                        // A modal dialog receives the visitor's ID, display name and server. If
                        // IssavePermit comes back false, the ID and percent are cleared so a later
                        // register stores no visitor.
                        var vali = new winValidateVisitor(VisitorID, visitorname, ServerConnection);
                        vali.ShowDialog();
                        if (!vali.IssavePermit)
                        {
                            VisitorID = 0;
                            VisitorPercent = "";
                            csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.You Failed Validation", "اعتبار سنجی شما با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        txbVisitorName.Text = visitorname;
                        txbVisitorPercent.Text = VisitorPercent + " درصد";
                        txbMessage.Text = Lang.ChangLanguage("Fixed.The Operation Was a Success Validation For Save Settings Please Click Save Button", "عملیات اعتبار سنجی با موفقیت انجام شد برای ذخیره تنظیمات روی دکمه ثبت کلیک کنید.");
                        // Moves focus to the register button, since a confirmed visitor still has
                        // to be saved there.
                        btnRegister.Focus();
                    }
                    else
                    {
                        if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("4 : before csAsanMessageBox ");
                        csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Visitor Code Is Not Correct", "کد ویزیتور صحیح نمی باشد."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("5 : after csAsanMessageBox ");
                        return;
                    }
                }
                else
                {
                    if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("6 : before csAsanMessageBox ");
                    csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Please Input Your Code First", "لطفا آدرس سرور و کد ویزیتور را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    if (SharedDLL.SharedClassStatic.isDebugMode) MessageBox.Show("7 : after csAsanMessageBox ");
                    return;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void TxtServerAddress_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Trimmed so the lookups do not use the surrounding spaces that a user typed.
                ServerConnection = txtServerAddress.Text.Trim();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        //update factor to server
        private void BtnUpdate_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The visitor code is checked untrimmed, unlike the server address, so a code made
                // only of spaces passes this test.
                if (!string.IsNullOrEmpty(txtVisitorCode.Text) && !string.IsNullOrEmpty(txtServerAddress.Text.Trim()))
                {
                    // Sends to the trimmed address in the text box rather than to
                    // ServerConnection. Both hold the same value while the text-changed handler is
                    // attached.
                    new SendFactorToBellCenterServer().ServerFactorUpdate(txtServerAddress.Text.Trim());
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Please Input Server Address And Confirm Your Code", "لطفا آدرس سرور را وارد نمایید و تأیید اعتبار کنید."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void BtnQueueRegister_OnClick(object sender, RoutedEventArgs e)
        {
            saveindb();
        }

        private void saveindb()
        {
            try
            {
                // An ID above zero means a stored record exists and is edited; otherwise a new
                // record is inserted.
                AccountingDataContext.ConfigMosharekati cm = new RepositoryService().GetMosharekati();
                if (cm.ConfigMosharekati_ID > 0)
                {
                    // The edit passes only the queue and server addresses, the product and
                    // customer IDs, the server flag, the user and the auto-send flag. Visitor
                    // code, ID and percent are changed only by the insert paths.
                    int result = new InsertEditVisitorConfiguration().EditVisitorConfiguration(txtQueueAddress.Text.Trim(), txtServerAddress.Text.Trim(), csproduct.Product_ID,
                    csCustomer.Customer_ID, chkServer.IsChecked, SharedDLL.SharedClassStatic.USID, chkAutoSend.IsChecked);

                    if (result > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Edit Success", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.Edit Failed", "عملیات با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else
                {
                    cm = new AccountingDataContext.ConfigMosharekati()
                    {
                        ConfigMosharekati_ID = 1,
                        ConfigMosharekati_ServerAddress = txtServerAddress.Text.Trim(),
                        ConfigMosharekati_QueueAddress = txtQueueAddress.Text.Trim(),
                        ConfigMosharekati_IsServer = chkServer.IsChecked,
                        ConfigMosharekati_VisitorCoding = txtVisitorCode.Text.Trim() != "" ? long.Parse(txtVisitorCode.Text.Trim()) : (long?)null,
                        ConfigMosharekati_VisitorPercent = !string.IsNullOrEmpty(VisitorPercent) ? decimal.Parse(VisitorPercent) : 0,
                        ConfigMosharekati_VisitorID = VisitorID,
                        ConfigMosharekati_IdProduct = csproduct.Product_ID,
                        ConfigMosharekati_DefaultCustomerParentID = csCustomer.Customer_ID


                    };

                    // The result is not checked, so the message below appears after any insert
                    // that does not throw.
                    int result = new InsertEditVisitorConfiguration().InsertVisitorConfiguration(cm, SharedDLL.SharedClassStatic.USID);

                    csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.The Visitor Must Register","ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the server address box when the control is shown.
            txtServerAddress.Focus();
        }

        private void openProduct()
        {
            // Opens the product search window as a modal dialog. Its selection replaces csproduct
            // even when nothing was picked.
            winSearchProduct win = new winSearchProduct(1, false, 0, true, true, false, false);
            win.ShowDialog();
            csproduct = win.selectProduct;
            // Saves the search window's final size under grid setting 89, whatever the outcome of
            // the search.
            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);

            // Only a selection with a positive ID updates the shown name and is saved right away
            // through saveindb. Any other result leaves the stored record as it was.
            if (csproduct.Product_ID > 0)
            {
                txbProductName.Text = csproduct.Product_Name;


                saveindb();


            }

        }

        private void btnSaveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                openProduct();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void BtnSaveCustomerParent_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                openCustomer();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void openCustomer()
        {
            // Same flow as openProduct, but for the parent customer. It saves the window size
            // under setting 88 and saves the record only for a positive customer ID.
            winSearchCustomer win = new winSearchCustomer(false, false);
            win.ShowDialog();
            csCustomer = win.searchcustomer;
            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 88);

            if (csCustomer.Customer_ID > 0)
            {
                txbParentName.Text = csCustomer.NameFamily;
                saveindb();

            }
        }

        private void ExpServer_OnExpanded(object sender, RoutedEventArgs e)
        {
            // Expanding the server section opens a modal input dialog first. If its Validate flag
            // is false, the section is collapsed again.
            var win = new winInputPassword();
            win.ShowDialog();
            if (!win.Validate)
            {
                expServer.IsExpanded = false;
            }
        }

        private void chkAutoSend_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ignored during loading. After that, the change is written only if a record
                // exists, and the auto-send value is passed as the literal true.
                if (!flagLoad) return;
                AccountingDataContext.ConfigMosharekati cm = new RepositoryService().GetMosharekati();
                if (cm.ConfigMosharekati_ID > 0)
                {
                    // The result is not used, so neither success nor failure of this save is
                    // reported.
                    int result = new InsertEditVisitorConfiguration().EditVisitorConfiguration(txtQueueAddress.Text.Trim(), txtServerAddress.Text.Trim(), csproduct.Product_ID,
                                                                        csCustomer.Customer_ID, chkServer.IsChecked, SharedDLL.SharedClassStatic.USID, true);


                }

            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");

            }
        }

        private void chkAutoSend_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same as chkAutoSend_Checked but passes false. The other fields are taken from
                // the current controls, so unsaved edits in the address boxes are saved along with
                // it.
                if (!flagLoad) return;
                AccountingDataContext.ConfigMosharekati cm = new RepositoryService().GetMosharekati();
                if (cm.ConfigMosharekati_ID > 0)
                {
                    int result = new InsertEditVisitorConfiguration().EditVisitorConfiguration(txtQueueAddress.Text.Trim(), txtServerAddress.Text.Trim(), csproduct.Product_ID,
                                                                       csCustomer.Customer_ID, chkServer.IsChecked, SharedDLL.SharedClassStatic.USID,false);


                }

            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");

            }

        }
    }
}
