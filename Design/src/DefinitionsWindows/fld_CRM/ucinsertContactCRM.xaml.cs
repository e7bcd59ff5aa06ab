/*
 * A form for entering or editing one CRM contact: phone number, date, call duration in minutes and
 * seconds, title and a rich-text description. The two customer-id constructors start a new record
 * dated now. The classContactCRM constructor fills the fields through loadEdit and sets EditID,
 * which turns saving into an edit and shows the delete button. Pressing Return moves focus from
 * phone to seconds, then minutes, then title, then description. Saving serializes the description
 * to XAML, builds a CRMcontact and hands it to csCRMInsertDeleteEdit, closing the form through the
 * main window on success.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_CRM;
using SharedDLL.TranslateLanguage.Classes;
using System.Data;
using SharedDLL.Classes;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_CRM
{
    /// <summary>
    /// Interaction logic for ucinsertContactCRM.xaml
    /// </summary>
    public partial class ucinsertContactCRM : UserControl
    {
        /// <summary>
        /// The owning customer for new records. The edit constructor leaves it at 0, so the edit
        /// path rereads the customer id from the database.
        /// </summary>
        int customerId = 0;
        /// <summary>
        /// Zero means a new record. A positive value, set only by loadEdit, makes save call
        /// EditContactCRM and gives delete its target.
        /// </summary>
        int EditID = 0;
        public ucinsertContactCRM(int _customerId,string _customerTell)
        {
            customerId = _customerId;
            InitializeComponent();
            dtpDate.SelectedDateTime = DateTime.Now;
            txtTell.Text= _customerTell;
            txtTell.Focus();
        }
        public ucinsertContactCRM(int _customerId)
        {
            customerId = _customerId;
            InitializeComponent();
            dtpDate.SelectedDateTime = DateTime.Now;
            txtTell.Focus();
        }
        public ucinsertContactCRM( classContactCRM _csContactCrm)
        {
            InitializeComponent();
            loadEdit(_csContactCrm);
        }

        private void txtTitle_PreviewKeyDown(object sender, KeyEventArgs e)
        { 
            try
            {
                if(e.Key==Key.Return)
                { 
                    rtbDescription.Focus();
                }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtTell_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtCallDurationsecond.Focus();
            }
        }
        /// <summary>
        /// Rejects any typed text that Convert.ToInt64 cannot parse, so letters are blocked. A lone
        /// '-' or '+' also fails to parse and is blocked.
        /// </summary>
        private void txtDigit_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt64(e.Text);
                // Handled = False --> چگونگی کنترل کردن  ... اگر عدد باشد کد ادامه خواهد داشت
            }
            catch { e.Handled = true; }

        }

        /// <summary>
        /// PreviewKeyDown runs before the pressed key's character is inserted, so the check sees
        /// the earlier text. After typing 7 then 5 the box shows 75, and it is set to 60 only at
        /// the next key press other than Return.
        /// </summary>
        private void txtCallDurationsecond_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtCallDurationmin.Focus();
            }
            else
            {
              
                if ((sender as TextBox).Text!="")
                {
                    int seconds;
                    if (int.TryParse((sender as TextBox).Text, out seconds) && seconds > 60)
                    {
                        (sender as TextBox).Text = "60";
                    }
                }
            }



        }
        /// <summary>
        /// The same pattern as the seconds box, with an upper limit of 480 minutes; this check also
        /// sees the text as it was before the pressed key.
        /// </summary>
        private void txtCallDurationmin_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtTitle.Focus();
            }
            else
            {

                if ((sender as TextBox).Text != "")
                {
                    int minutes;
                    if (int.TryParse((sender as TextBox).Text, out minutes) && minutes > 480)
                    {
                        (sender as TextBox).Text = "480";
                    }
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
              StaticVariable.mainWindows. closeWin(this,true);
                    }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
         
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveCRMContactToDB();
        }

     

        private void SaveCRMContactToDB()
        {
            try
            {
                // The title is the only field checked before saving. An empty title shows the
                // prompt in the else branch and nothing is written.
                if (txtTitle.Text != "")
                {

                    // The description is stored as the XAML text of the whole FlowDocument.
                    // settext parses that text back into a document when a record is edited.
                    System.IO.StringWriter writer = new System.IO.StringWriter();
                        System.Windows.Markup.XamlWriter.Save(rtbDescription.Document, writer);
                        string docxaml = writer.ToString();
                    
                    CRMcontact _csCRMContact = new CRMcontact();
                    // This context is used only for the customer lookup in the edit branch. The
                    // insert or edit itself goes through csCRMInsertDeleteEdit.
                    using (AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        _csCRMContact.CRMcontact_CustomerID = customerId;
                        _csCRMContact.CRMcontact_ContactTellNumber = txtTell.Text;
                        _csCRMContact.CRMcontact_DateTime = dtpDate.SelectedDateTime;
                        _csCRMContact.CRMcontact_Description = docxaml;
                        _csCRMContact.CRMcontact_Title = txtTitle.Text;
                        // An empty box counts as 0, so minutes 5 and seconds 30 give 00:05:30.
                        // TimeSpan carries overflow into the next unit, so minutes 2 and seconds
                        // 60 give 00:03:00.
                        _csCRMContact.CRMcontact_DurationTime = new TimeSpan(0, int.Parse(txtCallDurationmin.Text != "" ? txtCallDurationmin.Text : "0"), int.Parse(txtCallDurationsecond.Text != "" ? txtCallDurationsecond.Text : "0"));
                        _csCRMContact.CRMcontact_Status = 0;
                        _csCRMContact.CRMcontact_USID = SharedClassStatic.USID;
                        _csCRMContact.Recycled = false;
                        _csCRMContact.CRMcontact_DateTimeSet = DateTime.Now;
                        int result = 0;
                        if (EditID > 0)
                        {
                            // In edit mode customerId is 0 because the edit constructor never sets
                            // it, so the existing record's customer id is read back and kept.
                            _csCRMContact.CRMcontact_CustomerID = _db.CRMcontacts.Where(a => a.ID == EditID).Select(a => a.CRMcontact_CustomerID).FirstOrDefault();
                            result = new csCRMInsertDeleteEdit().EditContactCRM(_csCRMContact, EditID);
                        }
                        else
                        {
                           result = new csCRMInsertDeleteEdit().InsertContactCRM(_csCRMContact);
                        }
                        // Only a result above zero counts as success and closes the form.
                        // Otherwise the form stays open with its entries and shows an error.
                        if (result > 0)
                        {
                            csGartevelMessageBox.Show("ثبت انجام گردید", "پیام", MessageBoxButton.OK, MessageBoxImage.None);
                            StaticVariable.mainWindows.closeWin(this, true);

                        }
                        else
                        {
                            csGartevelMessageBox.Show("ثبت انجام نشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                  
                    
                }
                else
                {
                    csGartevelMessageBox.Show("لطفا عنوان را وارد کنید", "توجه", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtTell.Focus();
        }
        private void loadEdit(classContactCRM _csContactCrm)
        {
            try
            {
                txtTell.Text = _csContactCrm.CallTellNumber;
                txtTitle.Text = _csContactCrm.Title;
                settext(_csContactCrm.Description);
                // The Seconds part is shown as seconds, and whole hours are folded into the minutes.
                txtCallDurationsecond.Text = _csContactCrm.CallDuration.HasValue ? _csContactCrm.CallDuration.Value.Seconds.ToString() : "0";
                // TotalMinutes is truncated to a whole number: 1:05:30 shows 65 minutes and 30
                // seconds. A stored total above 480 is shown as it is, because the limit is
                // applied only on key presses.
                txtCallDurationmin.Text =  _csContactCrm.CallDuration.HasValue? ((int)_csContactCrm.CallDuration.Value.TotalMinutes).ToString() : "0";
                dtpDate.SelectedDateTime = _csContactCrm.DateCall;
                // A null ID leaves EditID at 0, so saving would insert a new record with
                // customerId still 0.
                EditID = _csContactCrm.ID ?? 0;
                btncontent.Text = "ویرایش";
                btnDelete.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
         /// <summary>
         /// XamlReader.Parse throws on text that is not valid XAML. Because loadEdit calls this
         /// before the duration, date and EditID are set, such a failure leaves those fields at
         /// their defaults.
         /// </summary>
         void settext(string text)
        {
            FlowDocument doc = System.Windows.Markup.XamlReader.Parse(text) as FlowDocument;
            rtbDescription.Document =doc;
        }

        /// <summary>
        /// Deletes the record identified by EditID; the button is made visible by loadEdit. When
        /// DeleteContactCRM returns false, no message is shown and the form stays open.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool result = new csCRMInsertDeleteEdit().DeleteContactCRM(EditID);
                if (result)
                {
                    csGartevelMessageBox.Show("حذف با موفقیت انجام گردید", "پیام", MessageBoxButton.OK, MessageBoxImage.None);
                    StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

}
