/*
 * A WPF user control lets the user pick a Coding record, either by browsing a tree that fills in
 * lazily or by typing into a search box that swaps the tree for a filtered list. The constructor
 * loads the records once into lstCoding, narrowed by the rows in SharedClassStatic.lstLimitUser,
 * and both the tree and the list read only from that list. Each tree node carries its numeric code
 * in Tag and gets its children on first expansion. Whichever view changes selection writes the
 * chosen record to SelectCoding and shows its title and code in txbCustomerName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Microsoft.Win32;
using SharedDLL.fld_ControlClass.fld_Repository;
using Design.Classes;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Register
{
    using Coding = AccountingDataContext.Coding;
    /// <summary>
    /// Interaction logic for ucSearchAccountName.xaml
    /// </summary>
    public partial class ucSearchAccountName : UserControl
    {
        #region properties

        /// <summary>
        /// Shared source for the tree, the search list and the selection lookup; it is filled once
        /// in the constructor and is not reloaded afterwards.
        /// </summary>
        private List<AccountingDataContext.Coding> lstCoding = new List<AccountingDataContext.Coding>();
        private RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Stays null until the user selects something, and the tree path can set it back to null
        /// when no record matches the node's code.
        /// </summary>
        public AccountingDataContext.Coding SelectCoding { get; set; }

        #endregion

        #region constructor

        public ucSearchAccountName()
        {
            try
            {
                this.InitializeComponent();

                #region Legal Check

                // When any limit row has a nonzero code, the Access flag of the first row alone
                // decides whether all those codes act as an allow list or a deny list. Codes match
                // by decimal string prefix, so a limit of 11 covers 11, 110 and 1105 but not 211.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_Coding != null && a.CustomerAccessUser_Coding != 0) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstCoding = reposit.GetCoding().Where(w => SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_Coding != null).Any(s => w.Coding_Coding.ToString().StartsWith(s.CustomerAccessUser_Coding.ToString()))).ToList();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_Coding != null && a.CustomerAccessUser_Coding != 0) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    // The deny branch also drops records whose Coding_Recycle is true; the allow
                    // branch keeps them.
                    lstCoding = reposit.GetCoding().Where(w => w.Coding_Recycle == false && !SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_Coding != null).Any(s => w.Coding_Coding.ToString().StartsWith(s.CustomerAccessUser_Coding.ToString()))).ToList();
                }
                else
                {
                    // Reached when lstLimitUser is empty, when no row has a nonzero code, or when
                    // the first row's Access is null.
                    lstCoding = reposit.GetCoding();
                }


                #endregion

                // Built after the filtering above so that the roots reflect the narrowed list.
                trv.ItemsSource = LoadParentCoding();

                this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void SearchCoding()
        {
            try
            {
                // Empty or whitespace-only text leaves the list's previous results untouched, and
                // the KeyUp handler decides visibility on its own.
                if (txtSearchCoding.Text.Trim() != "")
                {
                    trv.Visibility = Visibility.Collapsed;
                    lsvCodingSercheList.Visibility = Visibility.Visible;

                    // Case-sensitive substring match on either the code digits or the title, using
                    // the untrimmed text; for example "12" matches code 3120 and any title
                    // containing "12".
                    List<Coding> s = lstCoding.Where(w => w.Coding_Coding.ToString().Contains(txtSearchCoding.Text) || w.Coding_Title.Contains(txtSearchCoding.Text)).ToList();
                    lsvCodingSercheList.ItemsSource = s;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs after TextChanged has refreshed the list, so it toggles the views on the raw text
        /// and then uses Enter, Down and Up to move between the box and the results.
        /// </summary>
        private void txtSearchCoding_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (txtSearchCoding.Text != "")
                {
                    trv.Visibility = System.Windows.Visibility.Collapsed;
                    lsvCodingSercheList.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    trv.Visibility = System.Windows.Visibility.Visible;
                    lsvCodingSercheList.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (lsvCodingSercheList.Visibility == System.Windows.Visibility.Visible)
                {
                    if (e.Key == System.Windows.Input.Key.Return)
                    {
                        // If an item past the first is already selected, Enter only moves focus;
                        // otherwise, with the first item or nothing selected, it focuses the list
                        // and selects index 0.
                        if (lsvCodingSercheList.SelectedIndex > 0)
                            lsvCodingSercheList.Focus();

                        else if (lsvCodingSercheList.Items.Count > 0)
                        {
                            lsvCodingSercheList.Focus();
                            lsvCodingSercheList.SelectedIndex = 0;
                        }
                    }
                    else if (e.Key == System.Windows.Input.Key.Down)
                    {
                        // Steps stay within bounds, and from no selection (index -1) Down lands on
                        // the first item.
                        if (lsvCodingSercheList.SelectedIndex < lsvCodingSercheList.Items.Count - 1)
                            lsvCodingSercheList.SelectedIndex++;
                    }
                    else if (e.Key == System.Windows.Input.Key.Up)
                    {
                        if (lsvCodingSercheList.SelectedIndex > 0)
                            lsvCodingSercheList.SelectedIndex--;
                    }
                }
                else
                {
                    // With the tree shown, Enter or Down hands focus to the tree for keyboard
                    // browsing.
                    if (e.Key == System.Windows.Input.Key.Return)
                    {
                        trv.Focus();
                    }
                    else if (e.Key == System.Windows.Input.Key.Down)
                    {
                        trv.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchCoding_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Both typing and the search button run the same filter.
            SearchCoding();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchCoding();
        }

        #region Treeview
        //=========================================
        public List<TreeViewItem> LoadParentCoding()// این متد آیتم های ریشه درختواره را  بارگذاری می کند
        {
            List<TreeViewItem> item = new List<TreeViewItem>();
            try
            {
                // Roots are records whose parent is null or 0, and a null code is stored in Tag as
                // 0.
                List<Coding> LstCoding = lstCoding.Where(w => w.Coding_Parent == 0 || w.Coding_Parent == null).ToList();
                foreach (Coding co in LstCoding)
                {
                    item.Add(CreateTreeItem(co.Coding_Title, co.Coding_Coding == null ? 0 : (long)co.Coding_Coding));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return item;
        }

        private TreeViewItem CreateTreeItem(string Title, long Coding) // این متد آیتهای ریشه درختواره را می سازد
        {
            // The placeholder string gives the node an expander arrow before its children exist;
            // item_Expanded replaces it on first expansion.
            TreeViewItem item = new TreeViewItem();
            item.Header = Title;
            item.Tag = Coding;
            item.Expanded += new RoutedEventHandler(item_Expanded);
            item.Items.Add("Loading...");
            return item;
        }

        private void item_Expanded(object sender, RoutedEventArgs e) // این متد زیر ریشه های درختوار را می سازد
        {
            try
            {
                // The parent code comes from the node that owns this handler, while the node to
                // fill is e.Source. Because Expanded bubbles, ancestors also see a child's
                // expansion, but by then the child's own handler has already removed its
                // placeholder, so their check below fails and nothing is added twice.
                long codeOfTree = long.Parse((sender as TreeViewItem).Tag.ToString());
                List<Coding> LstCoding = lstCoding.Where(w => w.Coding_Parent == codeOfTree).ToList();
                TreeViewItem item = e.Source as TreeViewItem;
                // Only a node that still holds just the placeholder is filled. A record with no
                // children ends up with an empty node after its first expansion.
                if (item.Items.Count == 1 && item.Items[0] is string)
                {
                    item.Items.Clear();
                    try
                    {
                        foreach (Coding co in LstCoding)
                        {
                            item.Items.Add(CreateTreeItem(co.Coding_Title, co.Coding_Coding == null ? 0 : (long)co.Coding_Coding));
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //=========================================
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the caret in the search box at load so typing starts right away.
            txtSearchCoding.Focus();
        }

        private void trv_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                TreeViewItem node = trv.SelectedItem as TreeViewItem;
                if (node != null)
                {
                    // Shows the header followed by the code, for example "Cash 1101".
                    txbCustomerName.Text = node.Header + " " + node.Tag.ToString();
                    // The code is parsed back from Tag to find the record. A node built from a
                    // null code carries 0, which does not equal a null Coding_Coding, so
                    // SelectCoding becomes null in that case.
                    SelectCoding = lstCoding.Where(w => w.Coding_Coding == long.Parse(node.Tag.ToString())).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCodingSercheList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (lsvCodingSercheList.SelectedItem != null)
                {
                    // The list is bound to Coding records themselves, so the selected item is used
                    // directly without a lookup.
                    SelectCoding = lsvCodingSercheList.SelectedItem as Coding;
                    txbCustomerName.Text = SelectCoding.Coding_Title + " " + SelectCoding.Coding_Coding;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
