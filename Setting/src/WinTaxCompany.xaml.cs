/*
 * Edits the single tax-company record used by payroll. When the window loads with flagload set, it
 * fills the legal-type list and copies the first PayRollTAXCOMPANY row into the form. Save writes
 * the form back, inserting a row when the table is empty and updating that first row otherwise.
 * The person/company choice in cmbMavadi drives both the form layout, through comboMavadichange,
 * and which name field is stored, with the chosen index kept as index plus one. Each database step
 * opens its own short-lived context, and failures surface as a plain message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using SharedDLL;
using DataBase;
using AsanMessageBox = SharedDLL.AsanMessageBox;
using TranslateLanguage = SharedDLL.TranslateLanguage;

namespace Setting
{
    /// <summary>
    /// Interaction logic for WinTaxCompany.xaml
    /// </summary>
    public partial class WinTaxCompany : Window
    {

        /// <summary>
        /// Gate set by the caller before the window is shown; while it stays false, Window_Loaded_1
        /// loads nothing and comboMavadichange leaves the layout untouched, so the form opens empty
        /// and unbound.
        /// </summary>
        public bool flagload = false;
        /// <summary>
        /// Supplies text by key, with the Persian string as the fallback argument, for messages,
        /// labels and the legal-type entries.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Legal-type entries shown in cmbMavadiType; Save stores the chosen entry's text, not its
        /// index, and Load matches that text back.
        /// </summary>
        List<string> mavadist = new List<string>();
        /// <summary>
        /// Only builds and translates the controls; loading data waits for the Loaded event and the
        /// flagload gate.
        /// </summary>
        public WinTaxCompany()
        {
             InitializeComponent();
             new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }

        #region روشهای استاندارد صفحات
        public void Dictionary(string Name)
        {
        }


   
        #endregion
       
        #region common

        #endregion

        #region Event

        /// <summary>
        /// Copies every form field onto either a new row or the existing first row and sends it in
        /// a single SubmitChanges call, so a validation return or an exception before that call
        /// leaves the database as it was.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The context is disposed when this block ends, so tracked changes that were never
                // submitted are dropped on any early return.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Rejects the save only when all five of these fields are blank after
                    // trimming; filling any one of them, for example just txtTFN, lets the save go
                    // on with the rest empty.
                    if (txtSemat.Text.Trim() == "" && txtSIGHNFAMILY.Text.Trim() == "" && txtSIGHnNAME.Text.Trim() == "" && txtTFN.Text.Trim() == "" && txtNationalco.Text.Trim() == "")
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseFillInTheFieldsCorrectly", "لطفا فیلدها را درست پر کنید" ), "", MessageBoxButton.OK);
            
                        return;
                    }
    
                    //تنظیمات رو ذخیره میکنه
                    //اگه تو جدول تنظیمات هیچ چیزی نباشه ،  فرض بر این هستش که برای بار اول ثبت شده
                    PayRollTAXCOMPANY payRollTAXCOMPANYTAXCOMPANY = db.PayRollTAXCOMPANies.FirstOrDefault();
                    // Treats the table as holding one settings row: an empty table means a first
                    // entry and gets an insert, otherwise the first row returned is updated and
                    // any further rows are left alone.
                    if (payRollTAXCOMPANYTAXCOMPANY == null)
                    {
                        // A non-numeric txtCompanyID makes int.Parse throw before anything is
                        // submitted, and the outer catch shows the message; a blank one leaves the
                        // branch code at its default here and unchanged in the update branch.
                        PayRollTAXCOMPANY pyro = new PayRollTAXCOMPANY();
                        //تاریخئ
                        pyro.DATESET = DateTime.Now;
                        //ادرس شرکت
                        pyro.TAXBRANCH_ADDRESS = txtAddress.Text;
                        //کد شرکت
                        if (txtCompanyID.Text != "")
                            pyro.TAXBRANCH_BRANCHCODE = int.Parse(txtCompanyID.Text);
                        //نام شعب
                        pyro.TAXBRANCH_BRANCHNAME = txtBranchName.Text;
                        //نام شعبهء مرکزی
                        pyro.TAXBRANCH_CENTRALOFFICENAME = txtCentralOfficeName.Text;
                        //نام خانوادگی صاحب امضاء
                        pyro.TAXBRANCH_Family = txtFamily.Text;
                        //نام خانوادگی نماینده صاحب امضاء1
                        pyro.TAXBRANCH_FAMILYSIGNATURE1 = txtSIGHNFAMILY.Text;
                        //نام خانوادگی نماینده صاحب امضاء2
                        pyro.TAXBRANCH_FAMILYSIGNATURE2 = txtSIGHNFAMILY2.Text;
                        //شماره شناسه اقتصادی شرکت
                        pyro.TAXBRANCH_IDEGTESADI = txtEgtesadiID.Text;
                        //شماره کارگاه بیمه همگانی عمومی
                        pyro.TAXBRANCH_IDLICENCE = txtTFN.Text;
                        //مادی
                        pyro.TAXBRANCH_MAVADI = cmbMavadi.SelectedIndex + 1;
                        // Index 1, the second entry, is the company case and is stored as 2: it
                        // needs a legal type from cmbMavadiType and clears the personal name,
                        // while every other index keeps txtName and clears the legal type.
                        if (cmbMavadi.SelectedIndex == 1)
                        {
                            if (cmbMavadiType.SelectedIndex != -1)
                            {
                                pyro.TAXBRANCH_MAVADINAME = cmbMavadiType.SelectedItem.ToString();
                                pyro.TAXBRANCH_NAME = "";
                            }
                            else
                            {
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseSelectTheTypeOfLegal", "لطفا نوع حقوقی را انتخاب کنید"), "", MessageBoxButton.OK);
                          
                                // Returning here skips InsertOnSubmit, so no row is written.
                                return;
                            }
                        }
                        else
                        {
                            pyro.TAXBRANCH_MAVADINAME = "";
                            pyro.TAXBRANCH_NAME = txtName.Text;
                        }
                        //نام صاحب امضاء1
                        pyro.TAXBRANCH_NAMESIGNATURE1 = txtSIGHnNAME.Text;
                        //نام صاحب امضاء2
                        pyro.TAXBRANCH_NAMESIGNATURE2 = txtSIGHnNAME2.Text;
                        //شماره ملی صاحب امضاء1
                        pyro.TAXBRANCH_NATIONALCODE1 = txtNationalco.Text;
                        //شماره ملی صاحب امضاء2
                        pyro.TAXBRANCH_NATIONALCODE2 = txtNationalco2.Text;
                        //کد پستی
                        pyro.TAXBRANCH_POSTALCODE = txtPostalCode.Text;
                        //سمت صاحب امضاء1
                        pyro.TAXBRANCH_SEMATSIGNATURE1 = txtSemat.Text;
                        //سمت صاحب امضاء2
                        pyro.TAXBRANCH_SEMATSIGNATURE2 = txtSemat2.Text;
                        //تلفن
                        pyro.TAXBRANCH_TELL = txtTell.Text;
                        //کد واحد مالیاتی
                        pyro.TAXBRANCH_TAXOFFICECODE = txtVahedCode.Text;
                        //کاربر جاری
                        pyro.USID = ClassDataBaseAsan7.USID.ToString();
                        //اپدیت
                        db.PayRollTAXCOMPANies.InsertOnSubmit(pyro);
                         // The new row is sent to the database only at this call; a failure here
                         // is reported by the catch below.
                         db.SubmitChanges();
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Successfully", "با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                
                    }
                    else
                    {
                        //تاریخئ
                        payRollTAXCOMPANYTAXCOMPANY.DATESET = DateTime.Now;
                        //ادرس شرکت
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_ADDRESS = txtAddress.Text;
                        //کد شرکت
                        if (txtCompanyID.Text != "")
                            payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_BRANCHCODE = int.Parse(txtCompanyID.Text);
                        //نام شعب
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_BRANCHNAME = txtBranchName.Text;
                        //نام شعبهء مرکزی
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_CENTRALOFFICENAME = txtCentralOfficeName.Text;
                        //نام خانوادگی صاحب امضاء
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_Family = txtFamily.Text;
                        //نام خانوادگی نماینده صاحب امضاء1
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_FAMILYSIGNATURE1 = txtSIGHNFAMILY.Text;
                        //نام خانوادگی نماینده صاحب امضاء2
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_FAMILYSIGNATURE2 = txtSIGHNFAMILY2.Text;
                        //شماره شناسه اقتصادی شرکت
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_IDEGTESADI = txtEgtesadiID.Text;
                        //شماره کارگاه بیمه همگانی عمومی
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_IDLICENCE = txtTFN.Text;
                        //مادی
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_MAVADI = cmbMavadi.SelectedIndex + 1;
                        if (cmbMavadi.SelectedIndex == 1)
                        {
                            if (cmbMavadiType.SelectedIndex != -1)
                            { 
                                payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_MAVADINAME = cmbMavadiType.SelectedItem.ToString();
                               payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NAME = "";
                            }
                            else
                            {
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseSelectTheTypeOfLegal", "لطفا نوع حقوقی را انتخاب کنید"), "", MessageBoxButton.OK);
                             
                                // The fields already set on the tracked row are discarded with the
                                // context, because SubmitChanges is never reached.
                                return;
                            }
                        }
                        else
                        {
                            payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_MAVADINAME = "";
                            payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NAME = txtName.Text;
                        }
                        //نام صاحب امضاء1
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NAMESIGNATURE1 = txtSIGHnNAME.Text;
                        //نام صاحب امضاء2
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NAMESIGNATURE2 = txtSIGHnNAME2.Text;
                        //شماره ملی صاحب امضاء1
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NATIONALCODE1 = txtNationalco.Text;
                        //شماره ملی صاحب امضاء2
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_NATIONALCODE2 = txtNationalco2.Text;
                        //کد پستی
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_POSTALCODE = txtPostalCode.Text;
                        //سمت صاحب امضاء1
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_SEMATSIGNATURE1 = txtSemat.Text;
                        //سمت صاحب امضاء2
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_SEMATSIGNATURE2 = txtSemat2.Text;
                        //تلفن
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_TELL = txtTell.Text;
                        //کد واحد مالیاتی
                        payRollTAXCOMPANYTAXCOMPANY.TAXBRANCH_TAXOFFICECODE = txtVahedCode.Text;
                        //کاربر جاری
                        payRollTAXCOMPANYTAXCOMPANY.USID = ClassDataBaseAsan7.USID.ToString();
                        //اپدیت
                        db.SubmitChanges();
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Edited", "ویرایش شد"), "", MessageBoxButton.OK);
                    }
                }

            }
            catch (Exception ex)
            {


                // Shows the raw exception text, which covers parse errors from txtCompanyID as
                // well as database failures.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the first PayRollTAXCOMPANY row, if there is one, into the form; with no row the
        /// form keeps whatever it already shows.
        /// </summary>
        private void Load()
        {
            try
            {

                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollTAXCOMPANY payRollTAXCOMPANY = db.PayRollTAXCOMPANies.FirstOrDefault();
                    // A null TAXBRANCH_MAVADI makes .Value throw, which the catch reports, and
                    // every field assigned after that point stays unfilled.
                    if (payRollTAXCOMPANY != null)
                    {

                        //ادرس شرکت
                        txtAddress.Text = payRollTAXCOMPANY.TAXBRANCH_ADDRESS;
                        //کد شرکت
                        txtCompanyID.Text = payRollTAXCOMPANY.TAXBRANCH_BRANCHCODE.ToString();
                        //نام شعب
                        txtBranchName.Text = payRollTAXCOMPANY.TAXBRANCH_BRANCHNAME;
                        //نام شعبهء مرکزی
                        txtCentralOfficeName.Text = payRollTAXCOMPANY.TAXBRANCH_CENTRALOFFICENAME;
                        //نام خانوادگی صاحب امضاء
                        txtFamily.Text = payRollTAXCOMPANY.TAXBRANCH_Family ;
                        //نام خانوادگی نماینده صاحب امضاء1
                        txtSIGHNFAMILY.Text = payRollTAXCOMPANY.TAXBRANCH_FAMILYSIGNATURE1; 
                        //نام خانوادگی نماینده صاحب امضاء2
                        txtSIGHNFAMILY2.Text = payRollTAXCOMPANY.TAXBRANCH_FAMILYSIGNATURE2; 
                        //شماره شناسه اقتصادی شرکت
                        txtEgtesadiID.Text = payRollTAXCOMPANY.TAXBRANCH_IDEGTESADI; 
                        //شماره کارگاه بیمه همگانی عمومی
                        txtTFN.Text = payRollTAXCOMPANY.TAXBRANCH_IDLICENCE; 
                        //مادی
                        cmbMavadi.SelectedIndex = payRollTAXCOMPANY.TAXBRANCH_MAVADI.Value - 1;
                        // Setting cmbMavadi.SelectedIndex just above raises SelectionChanged, so
                        // comboMavadichange has already switched the layout. A stored 1 is the
                        // person case and restores txtName. Any other value selects the legal type
                        // by text, so the stored text must equal one of the current mavadist
                        // entries, or nothing is selected.
                        if (payRollTAXCOMPANY.TAXBRANCH_MAVADI.Value == 1)
                        {
                             txtName.Text = payRollTAXCOMPANY.TAXBRANCH_NAME;
                        }
                        else
                        {
                            cmbMavadiType.SelectedItem = payRollTAXCOMPANY.TAXBRANCH_MAVADINAME;
                            
                        }
                        //نام صاحب امضاء1
                        txtSIGHnNAME.Text = payRollTAXCOMPANY.TAXBRANCH_NAMESIGNATURE1 ;
                        //نام صاحب امضاء2
                        txtSIGHnNAME2.Text = payRollTAXCOMPANY.TAXBRANCH_NAMESIGNATURE2 ;
                        //شماره ملی صاحب امضاء1
                        txtNationalco.Text = payRollTAXCOMPANY.TAXBRANCH_NATIONALCODE1 ;
                        //شماره ملی صاحب امضاء2
                        txtNationalco2.Text = payRollTAXCOMPANY.TAXBRANCH_NATIONALCODE2;
                        //کد پستی
                        txtPostalCode.Text = payRollTAXCOMPANY.TAXBRANCH_POSTALCODE;
                        //سمت صاحب امضاء1
                        txtSemat.Text = payRollTAXCOMPANY.TAXBRANCH_SEMATSIGNATURE1;
                        //سمت صاحب امضاء2
                        txtSemat2.Text = payRollTAXCOMPANY.TAXBRANCH_SEMATSIGNATURE2;
                        //تلفن
                        txtTell.Text = payRollTAXCOMPANY.TAXBRANCH_TELL;
                        //کد واحد مالیاتی
                        txtVahedCode.Text = payRollTAXCOMPANY.TAXBRANCH_TAXOFFICECODE;

                    }

                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        #endregion

  
        #region Button

        /// <summary>
        /// Closes without saving, so unsaved edits are lost.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion

   
        #region combobox

        /// <summary>
        /// Reruns the layout switch when the list closes even if the choice did not change,
        /// alongside the SelectionChanged handler below.
        /// </summary>
        private void cmbMavadi_DropDownClosed(object sender, EventArgs e)
        {
            comboMavadichange();

        }

        private void cmbMavadi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
          comboMavadichange();
        }

        /// <summary>
        /// Switches the form between the person layout for index 0 and the company layout for every
        /// other index, including -1.
        /// </summary>
        private void comboMavadichange()
        {
            try
            {
                // Does nothing until flagload is set, so selection changes during construction
                // leave the layout as the XAML defines it.
                if (flagload == true)
                {
                    if (cmbMavadi.SelectedIndex == 0)
                    {
                        // Clears and locks the legal type, since Save ignores it for index 0, and
                        // shows the first-name label and box.
                        cmbMavadiType.SelectedIndex = -1;
                        cmbMavadiType.IsEnabled = false;
                        txbfamily.Text = Lang.ChangLanguage("General.LastName", "نام خانوادگی") + " :";
                        txbname.Visibility = System.Windows.Visibility.Visible;
                        txtName.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        // Company layout: the legal type becomes selectable, txbfamily is
                        // relabelled as the company name, and the first-name label and box are
                        // hidden.
                        cmbMavadiType.IsEnabled = true;
                        txbfamily.Text = Lang.ChangLanguage("PayRoll.CompanyName", "نام شرکت") + " :";
                        txbname.Visibility = System.Windows.Visibility.Collapsed;
                        txtName.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Runs the setup in order: it builds the seven legal-type entries, binds and disables
        /// cmbMavadiType, then calls Load.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                 if (flagload == true)
                {
                        mavadist.Add(Lang.ChangLanguage("PayRoll.Ministry", "وزارتخانه"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.StateInstitute", "موسسه دولتی"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.PublicCompany", "شرکت دولتی"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.OtherGovernmentalBodies", "سایر دستگاه های دولتی"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.PublicInstitutionsNonGovernmental", "نهادهای عمومی غیر دولتی"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.PrivateSector", "بخش خصوصی"));
                        mavadist.Add(Lang.ChangLanguage("PayRoll.OtherPaymentRights", "سایر پرداخت کنندگان حقوق"));
                        // Binding must happen before Load so that its SelectedItem assignment can
                        // find the stored legal type among these entries.
                        cmbMavadiType.ItemsSource = mavadist;
                        // Starts disabled; for a company record, the selection Load sets on
                        // cmbMavadi re-enables it through comboMavadichange.
                        cmbMavadiType.IsEnabled = false;
                        Load();
                        
                }
                }
            catch (Exception ex)
            {
                
               // Reports errors from building and binding the list; Load reports its own errors.
               MessageBox.Show(ex.Message);
            }
        }

    }
}
