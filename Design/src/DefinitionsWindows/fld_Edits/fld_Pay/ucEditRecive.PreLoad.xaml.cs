/*
 * Resets the receipt editing control before a document is loaded. After a permission check, it
 * disables every Button in its visual tree, re-enables only the search button, and clears the bank
 * status list, the sum, the description and the two name selections. The recursive tree walker
 * supplies the buttons to disable, so the reset only reaches children already built into the
 * visual tree.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Windows.Controls;
using DataBase;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Walks the visual tree depth-first, yielding each matching element before its own
        /// descendants; a null root yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        #region Pre Load
        public void PreLoadRecive(decimal Number, int idRecive = 0)
        {
            // Without access right 97 the user only sees a message and the form is left untouched.
            if (!ClassSettings.CheckAccessUser(97, null))
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            foreach (var item in FindVisualChildren<System.Windows.Controls.Button>(this))
            {
                item.IsEnabled = false;
            }
            splbtnEditPrint.IsEnabled = false;
            splbtnPrint.IsEnabled = false;
            // Search is turned back on after the blanket disable, so it stays usable.
            btnSearch.IsEnabled = true;
            lstBankOpStatus.Clear();
            txbSum.Text = "";
            cmbPersonName.SelectedIndex = 0;
            cmbVisitorName.SelectedIndex = 0;
            UpdateLayoutDataGrid();
            txtDesc.Text = "";
            txtDocumentNumber.Focus();
        }
        
        #endregion
    }
}
