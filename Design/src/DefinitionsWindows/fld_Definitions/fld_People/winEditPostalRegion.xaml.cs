using System;
using System.Windows;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Edits one postal region of the list in winAddPostalRegion: the row's label holds the
    /// region title (the lookup key), its Tag the id and its ToolTip the region number.
    /// </summary>
    public partial class winEditPostalRegion : Window
    {
        ucEditClosePostalRegion ucRegion;

        public winEditPostalRegion(ucEditClosePostalRegion _ucRegion)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            ucRegion = _ucRegion;
        }

        private void winEditPostalRegion_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtEditPostalRegionTitle.Text = ucRegion.lbl.Content.ToString();
                txtEditPostalRegionRegion.Text = new InsertEditDeleteCustomer().GetPostalRegion(ucRegion.lbl.Content.ToString()).ToString();
                txtEditPostalRegionTitle.Focus();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Saves the new title and region number under the old title, logs the edit under the
        /// edit permission (390, as the row checks it) and updates the row. A blank title or a
        /// region that is not a number changes nothing.
        /// </summary>
        private void btnEditPostalRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                double region = 0;
                if (txtEditPostalRegionTitle.Text.Trim() == "" || (txtEditPostalRegionRegion.Text.Trim() != "" && !double.TryParse(txtEditPostalRegionRegion.Text.Trim(), out region)))
                    return;
                int id = new InsertEditDeleteCustomer().EditPostalRegion(ucRegion.lbl.Content.ToString(), txtEditPostalRegionTitle.Text, region);
                if (id != -1)
                {
                    new ClassSettings().SaveLog(390, id);
                    SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PostalRegionEditedSuccessfully", "منطقه پستی ویرایش شد"), "", MessageBoxButton.OK);
                    Close();
                    ucRegion.lbl.Content = txtEditPostalRegionTitle.Text;
                    ucRegion.lbl.Tag = id;
                    ucRegion.lbl.ToolTip = txtEditPostalRegionRegion.Text;
                    ucRegion.Focus();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
