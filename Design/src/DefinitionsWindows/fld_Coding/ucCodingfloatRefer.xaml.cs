/*
 * Shows the links between the coding selected in frmCoding and float codes, and adds or removes
 * them. The constructor fills the float combo with a placeholder plus the stored float codes, sets
 * the shortcut hint text, and stores this control in frmCoding.frmPass. Opentab loads the grid of
 * links for a coding value and shows that coding's title and number. Adding or deleting a link
 * resets the inputs and calls Opentab again to refresh the grid. Each handler sends exceptions to
 * ClassExceptions.exeption instead of letting them escape.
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
using System.Data.Linq;
using AccountingDataContext;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.Classes;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    public partial class ucCodingfloatRefer : UserControl
    {
        /// <summary>
        /// Language helper used here only for the titles of the message boxes shown after a delete.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public ucCodingfloatRefer()
        {
            InitializeComponent();
            SetFloatlist();
            shortcutKey();
            // Stores this instance in frmCoding.frmPass during construction, after the combo and
            // the shortcut text are set up.
            frmCoding.frmPass = this;
        }


        //**********************************  Global ****************************************************
        #region Global فعالیت های سراسری


        #endregion


        //******************************* Load ***************************************************************
        #region Load


        #endregion


        //******************************* Set ***************************************************************
        #region Set
        public void SetFloatlist()  //دیتای کامبو کد شناور
        {
            try
            {
                List<csFloatCode> LstFC = new List<csFloatCode>();

                // Placeholder entry with ID 0 sits at index 0, and btnAdd_Click treats
                // SelectedIndex 0 as no choice, so real codes start at index 1.
                LstFC.Add(new csFloatCode() { floatCodeTitle = "انتخاب کنید...", floatCodeID = 0 });
                LstFC.AddRange(new LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList());

                this.cmbfloat.ItemsSource = LstFC;
                this.cmbfloat.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion


        //******************************* Open ***************************************************************
        #region Open 
        public void Opentab(int codingID, long Coding)
        {

            try
            {
                // The grid is filled from the Coding value passed in, while the caption is read
                // from frmCoding.SelectCoding; the callers here pass SelectCoding.Coding, so both
                // describe the same coding.
                this.grdShow.ItemsSource = new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(Coding).ToList();
                this.txtCoding.Text = this.frmCoding.SelectCoding.Title + " " + this.frmCoding.SelectCoding.Coding.ToString();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }

        }





        #endregion

        //**********************************  grd control ****************************************************
        #region grd control




        #endregion



        //*********************************** Shortcut Key ******************************************************
        #region Shortcut Key

        /// <summary>
        /// متن شرتکت کی
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                this.txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        #endregion


        //*********************************** Save ******************************************************
        #region Save
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves only when a real float code is picked (index above the placeholder) and
                // the selected coding has a Parent above 0; a null Parent counts as 0, so such a
                // coding adds nothing and shows no message.
                if (this.cmbfloat.SelectedIndex > 0 && (this.frmCoding.SelectCoding.Parent ?? 0) > 0)
                {
                    CodingfloatRefer tr = new CodingfloatRefer();
                    tr.CodingfloatRefer_Coding = this.frmCoding.SelectCoding.Coding;
                    tr.CodingfloatRefer_Description = this.txtDescription.Text;
                    tr.CodingfloatRefer_floatCodeID = (this.cmbfloat.SelectedItem as csFloatCode).floatCodeID;
                    new InsertEditDeletefloatCode().saveCodingfloatRefer(tr);

                    // After the save the form goes back to the placeholder and empty text, then
                    // the grid and caption are reloaded; txtCoding is cleared first but Opentab
                    // writes it again, and a null Coding reloads with 0.
                    this.cmbfloat.SelectedIndex = 0;
                    this.txtDescription.Text = "";
                    this.txtCoding.Text = "";
                    this.Opentab(0, this.frmCoding.SelectCoding.Coding ?? 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }



        #endregion

        //******************************** KeyDown **************************************************
        #region KeyDown
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)//کلیدهای فعال صفحه
        {
            try
            {
                // The key code goes to KeyboardShortcut.getKey and the switch then reads
                // KeyboardShortcut.KeyOperation, so the mapping must run before the switch on each
                // key press.
                int PressedKey = (int)e.Key;
                KeyboardShortcut.getKey(PressedKey);

                switch (KeyboardShortcut.KeyOperation)
                {

                    case KeyOperationM.SaveNext:
                        // The save-next shortcut runs the same path as the add button, checks
                        // included; KeyEventArgs can be passed because it derives from
                        // RoutedEventArgs.
                        btnAdd_Click(sender, e);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.grdShow.SelectedItem != null)
                {

                    // The link is deleted by the row's coding, with null taken as 0, together with
                    // its float code ID; the call returns whether the delete happened.
                    bool BOOL = new InsertEditDeletefloatCode().DeleteCodingfloatRefer((this.grdShow.SelectedItem as csCodingfloatRefer).CodingfloatRefer_Coding ?? 0, (this.grdShow.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID);

                    // On success the inputs are reset and the grid reloaded as after an add; on
                    // failure the warning tells the user this float has already been used in a
                    // document and cannot be deleted.
                    if (BOOL)
                    {
                        csGartevelMessageBox.Show("حذف با موفقیت انجام شده است", Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.cmbfloat.SelectedIndex = 0;
                        this.txtDescription.Text = "";
                        this.txtCoding.Text = "";
                        this.Opentab(0, this.frmCoding.SelectCoding.Coding ?? 0);
                    }
                    else
                    {
                        csGartevelMessageBox.Show("قبلا از این شناور در سندی استفاده شده است و قابل حذف نمی باشد", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


    }
}
