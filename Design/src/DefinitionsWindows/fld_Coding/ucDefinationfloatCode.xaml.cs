/*
 * Maintains the list of float codes. The grid shows the stored codes, and double-clicking one
 * loads it into the title, description and order boxes for editing. Saving writes a new or edited
 * code depending on EditId. EditId is the shared state: 0 means a new code, and any other value is
 * the code loaded by double-click, which is also the code the save-for-all-customers button links
 * to every customer. Deleting a row and saving both reload the grid through SearchfloatCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using SharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.GartevelMessageBox;
using Design.Classes;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Coding
{
    /// <summary>
    /// Interaction logic for ucDefinationfloatCode.xaml
    /// </summary>
    public partial class ucDefinationfloatCode : UserControl
    {

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// 0 while a new code is being entered; set by the grid double-click and reset to 0 after a
        /// successful save.
        /// </summary>
        int? EditId = 0;

        public ucDefinationfloatCode()
        {
            InitializeComponent();
            SearchfloatCode();
        }

        private void grdShow_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {

                // Index -1 means no row is selected, so a double-click on empty space loads
                // nothing.
                if (grdShow.SelectedIndex != -1)
                {
                    csFloatCode f = this.grdShow.SelectedItem as csFloatCode;
                    txtDescription.Text = f.floatCodeDescription;
                    txtOrder.Text = f.floatCodeOrder.ToString();
                    txtTitle.Text = f.floatCodeTitle;
                    // In edit mode the button label changes and the save-for-all-customers button
                    // appears, because that button's handler links customers to this EditId.
                    EditId = f.floatCodeID;
                    this.txbbtnsavename.Text = "ویرایش";
                    this.btnSaveAllCustomer.Visibility = Visibility.Visible;


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnNextPrev_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnSaveToNext_Click_1(object sender, RoutedEventArgs e)
        {
            Savefloat();
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            StaticVariable.mainWindows.closeWin(this, true);
        }


        #region Save
        /// <summary>
        /// Saves the code typed in the boxes: a new code, or the one loaded by double-click (EditId).
        /// After a save the boxes are cleared for the next code and the list is read again; with no
        /// title nothing is saved.
        /// </summary>
        private void Savefloat()
        {
            try
            {
                if (txtTitle.Text.Trim() == "")
                {
                    txtTitle.Focus();
                    return;
                }
                int order = 0;
                // An empty or non-numeric order leaves order at 0, since TryParse sets its out
                // value to 0 on failure; for example, "abc" saves order 0.
                int.TryParse(txtOrder.Text.Trim(), out order);
                floatCode f = new floatCode();
                f.floatCode_Title = txtTitle.Text.Trim();
                f.floatCode_Description = txtDescription.Text.Trim();
                f.floatCode_Order = order;
                // The set date is stamped with the current time on both insert and edit.
                f.floatCode_DateSet = DateTime.Now;
                // EditId is passed along with the entity; when the call returns false, the boxes
                // and EditId keep their values.
                if (new InsertEditDeletefloatCode().SavefloatCode(f, EditId))
                {
                    txtTitle.Text = "";
                    txtDescription.Text = "";
                    txtOrder.Text = "";
                    // Resetting EditId to 0 and hiding the save-for-all button returns the form to
                    // new-code mode before the grid reload.
                    EditId = 0;
                    this.txbbtnsavename.Text = "ثبت";
                    this.btnSaveAllCustomer.Visibility = Visibility.Collapsed;
                    SearchfloatCode();
                    txtTitle.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Search جست و جوی اشخاص ثبت شده
        public void SearchfloatCode()
        {
            try
            {
                this.grdShow.ItemsSource = new LoadfloatCodeAndReferfloat().GetListOffloatCode();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }
        #endregion



        #region MenuDelete


        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletes by the selected code's ID through the one-argument
                // DeleteCodingfloatRefer; a false result shows nothing and leaves the grid as it
                // is.
                bool BOOL = new InsertEditDeletefloatCode().DeleteCodingfloatRefer((this.grdShow.SelectedItem as csFloatCode).floatCodeID);

                if (BOOL)
                {
                    csGartevelMessageBox.Show("حذف با موفقیت انجام شد", Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    this.SearchfloatCode();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        #endregion


        #region Get  Controller فاکتورهای دریافت

        #endregion



        #region Get  Controller فاکتور های پرداخت


        #endregion




        #region Load Window


        #endregion
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts the cursor in the title box once the control is shown, the same box where
                // Savefloat returns focus.
                txtTitle.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void btnSaveAllCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both lists are read once before the loop, and a link is added for each customer
                // whose coding has no link to EditId yet; for example, with three customers of
                // which one is already linked, two links are saved, each with an empty
                // description.
                List<Customer> LstCustomer = new InsertEditDeletefloatCode().GetAllCustomer().ToList();
                List<CodingfloatRefer> LstReferFloat = new InsertEditDeletefloatCode().GetAllCodingfloatRefer().ToList();

                foreach (Customer item in LstCustomer)
                {
                    if (!LstReferFloat.Any(w => w.CodingfloatRefer_Coding == item.Customer_Coding && w.CodingfloatRefer_floatCodeID == EditId))
                    {
                        CodingfloatRefer tr = new CodingfloatRefer();
                        tr.CodingfloatRefer_Coding = item.Customer_Coding;
                        tr.CodingfloatRefer_Description = "";
                        tr.CodingfloatRefer_floatCodeID = EditId;
                        new InsertEditDeletefloatCode().saveCodingfloatRefer(tr);
                    }
                }

                // The confirmation appears after the loop even when every customer was already
                // linked and nothing was saved.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "برای تمام اشخاص این شناور ذخیره شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }



    }
}
