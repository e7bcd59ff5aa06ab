/*
 * Shows an account picker and hands the chosen account back through AccountCoding. The constructor
 * sizes the window from stored grid settings and gives ucParentAccount a reference to the window,
 * so that control can call SelectItem, which copies its chosen coding and closes.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winSearcheAccountName.xaml
    /// </summary>
    public partial class winSearcheAccountName : Window
    {
        #region Definition
        public SharedDLL.fld_ControlClass.csCoding AccountCoding = new SharedDLL.fld_ControlClass.csCoding();

        #endregion
        #region Event

        public winSearcheAccountName()
        {
            try
            {

                int W = 430;
                int H = 380;
                InitializeComponent();

                #region ConvertLanguage
                csLanguageManage lan = new csLanguageManage();
                lan.ConvertLanguage(this, 2);

                #endregion

                FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

                csSettDevGrid settGrid = new csSettDevGrid();
                // The 430 by 380 defaults go in, and the stored size comes back through the same
                // variables.
                settGrid.LoadGridSettingWindow(104, W, H, out W, out H);
                this.Width = W;
                this.Height = H;

                ucParentAccount.frmPass = this;
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        public void SelectItem()
        {
            // A coding with ID zero or less is ignored and the window stays open, so AccountCoding
            // is left unchanged.
            if (ucParentAccount.SelectCoding.ID > 0)
            {
                AccountCoding = ucParentAccount.SelectCoding;
                Close();
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes without touching AccountCoding, so the caller still reads the
                // csCoding created by the field initializer.
                Close();
            }
        }
        #endregion
    }
    public class csAllAccount
    {
        public long? coding { get; set; }
        public long? code { get; set; }
        public string name { get; set; }
        public decimal? remain { get; set; }

        public long? parentcoding { get; set; }

        public int codingID { get; set; }
    }
}
