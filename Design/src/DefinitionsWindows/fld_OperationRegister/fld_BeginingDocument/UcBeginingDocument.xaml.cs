/*
 * User control that hosts several child document controls in tabs and passes each one two shared
 * settings: a save flag read once when the control is built, and a folder path the user picks.
 * Clicking a tab copies both values into that tab's child control and then tells it to load.
 * Picking a folder stores the path and pushes it into six children at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Data.Linq;
using DataBase;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcBeginingDocument.xaml
    /// </summary>
    public partial class UcBeginingDocument : UserControl
    {
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// Set once in the constructor and never refreshed, so every tab click hands children the
        /// value read at construction.
        /// </summary>
        bool IsSaveOK = false;
        /// <summary>
        /// Holds the folder chosen in btnchooseDir_Click, always ending in a backslash; children
        /// loaded before any choice receive its initial value.
        /// </summary>
        string _AsanAddress = "";
        public UcBeginingDocument()
        {
            InitializeComponent();

            IsSaveOK = LoadOperation.GeSaveDocument();
            new ClassSettings().SaveLog(711, 0, null, null, null, null, null);
        }

        private void tbcOperation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void tabItem1_Clicked(object sender, MouseButtonEventArgs e)
        {
            // Properties are assigned before LoadPage so the child loads with the current flag and
            // path; the other tab handlers follow the same order.
            ucCustomerDoc.IsSave = IsSaveOK;
            ucCustomerDoc.AsanAddress = _AsanAddress;
            ucCustomerDoc.LoadPage();
        }

        private void tabItem2_Clicked(object sender, MouseButtonEventArgs e)
        {
            ucProductDoc.IsSave = IsSaveOK;
            ucProductDoc.AsanAddress = _AsanAddress;
            ucProductDoc.LoadPage();
        }

        private void tabItem3_Clicked(object sender, MouseButtonEventArgs e)
        {
            ucCashBankDoc.IsSave = IsSaveOK;
            ucCashBankDoc.AsanAddress = _AsanAddress;
            ucCashBankDoc.LoadPage();
        }

        private void tabItem4_Clicked(object sender, MouseButtonEventArgs e)
        {
            ucCheckReciveDoc.IsSave = IsSaveOK;
            ucCheckReciveDoc.AsanAddress = _AsanAddress;
            ucCheckReciveDoc.Load();
        }

        private void tabItem5_Clicked(object sender, MouseButtonEventArgs e)
        {
            ucOwnerPayDoc.IsSave = IsSaveOK;
            ucOwnerPayDoc.AsanAddress = _AsanAddress;
            ucOwnerPayDoc.Load();
        }

        private void tabItem6_Clicked(object sender, MouseButtonEventArgs e)
        {
            ucVosul.IsSave = IsSaveOK;
            ucVosul.AsanAddress = _AsanAddress;
            ucVosul.Load();
        }

        private void tabItem8_Clicked(object sender, MouseButtonEventArgs e)
        {
            // This child receives only the save flag, not the folder path.
            ucDocumentShow.IsSave = IsSaveOK;
            ucDocumentShow.LoadAllGrid();
        }

        private void btnchooseDir_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog ofd = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = ofd.ShowDialog();
                // On cancel nothing changes, so the earlier path stays in place.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // A trailing backslash is appended, so a selected C:\Data is stored as
                    // C:\Data\.
                    string txtAsanAddresss = ofd.SelectedPath.ToString() + "\\";
                    txtAsanDir.Text = txtAsanAddresss;
                    _AsanAddress = txtAsanAddresss;

                    // The path is also written to the six children here, so they hold the new path
                    // even if their tab is not clicked again.
                    ucCustomerDoc.AsanAddress = txtAsanAddresss;
                    ucProductDoc.AsanAddress = txtAsanAddresss;
                    ucCashBankDoc.AsanAddress = txtAsanAddresss;
                    ucCheckReciveDoc.AsanAddress = txtAsanAddresss;
                    ucOwnerPayDoc.AsanAddress = txtAsanAddresss;
                    ucVosul.AsanAddress = txtAsanAddresss;
                }
               
            }
            catch (Exception exc)
            {
                // Errors are passed to ClassExceptions.exeption with empty text instead of
                // escaping the click handler.
                ClassExceptions.exeption(exc, "");
            }
        }
    }
}
