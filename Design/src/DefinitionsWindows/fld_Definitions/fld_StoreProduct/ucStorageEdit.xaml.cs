/*
 * Lists storages loaded from the repository, filters them by name, and opens each one in its own
 * closable editing tab. When the search box loads, LoadStorage fetches the raw records into
 * allStorage, maps them into row-numbered display objects in lstStorage, and binds those to the
 * list view. Search filters lstStorage by name on every key release or button click without going
 * back to the repository. A double-click or Enter calls showStore, which builds a prefilled
 * ucStorageDefinition and either adds a new tab for the storage or focuses the tab already open
 * for it. The column layout is loaded in the constructor and saved when the expander collapses,
 * both under the same settings key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GartevelMessageBox;
using AccountingDataContext;
using System.Windows.Threading;
using System.Windows.Interop;
using DataBase.SaveToDatabase;
using System.Windows.Forms;
using System.Globalization;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucStorageEdit.xaml
    /// </summary>
    public partial class ucStorageEdit : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Chains to the DockPanel constructor, so the same setup runs with a new panel in place of
        /// a host panel.
        /// </summary>
        public ucStorageEdit()
            : this(new DockPanel())
        {
        }

        /// <summary>
        /// Host panel handed to every ucStorageDefinition that showStore opens.
        /// </summary>
        DockPanel dkp;

        /// <summary>
        /// Display rows built by LoadStorage. Search filters this list, and showStore passes it to
        /// the definition control.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Store.csStorage> lstStorage = new List<SharedDLL.fld_ControlClass.fld_Store.csStorage>();
        /// <summary>
        /// Raw records from the last LoadStorage. showStore looks up the selected storage here by
        /// ID and hands the full record to the editor.
        /// </summary>
        List<AccountingDataContext.Storage> allStorage = new List<AccountingDataContext.Storage>();
        /// <summary>
        /// ID of the storage most recently opened by showStore.
        /// </summary>
        int storeiD = -1;
        int indexlsv = -1;

        public ucStorageEdit(DockPanel _dkp)
        {
            InitializeComponent();

            #region Load Setting _ استدعای تنظیمات
            try
            {
                // Restores the saved column layout. Key 166 is the same one SaveGridSetting uses
                // in Expander_Collapsed_1, so both read and write the same entry.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(lsvStorage.Columns.ToList(), 166);
                dkp = _dkp;
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception handler instead of propagating, so
                // constructing the control does not fail.
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion



        }
        public void LoadStorage()
        {
            try
            {
                // Every call fetches from the repository again and replaces the previous records.
                allStorage = new RepositoryService().GetStorage();
                // Rows are numbered from 1 in repository order, so the third record gets Row 3.
                // Search does not renumber, so a filtered list keeps the original numbers.
                int row = 1;
                lstStorage = new List<SharedDLL.fld_ControlClass.fld_Store.csStorage>();
                foreach (var q in allStorage)
                {
                    lstStorage.Add(
                        new SharedDLL.fld_ControlClass.fld_Store.csStorage()
                        {
                            Row = row++,
                            ID = q.Storage_ID,
                            userID = SharedClassStatic.USID,
                            Name = q.Storage_Name,
                            StoreResponse = q.Storage_Response,
                            Address = q.Storage_Address,
                            Tell = q.Storage_Tell,
                            Fax = q.Storage_Fax,
                            Description = q.Storage_Description,
                            IncreaseNumberRealocationWithHavaleOut = q.Storage_IncreaseNumberRealocationWithHavaleOut == null ? false : q.Storage_IncreaseNumberRealocationWithHavaleOut.Value,
                            Storage_GroupNumber = q.Storage_GroupNumber == null ? 0 : q.Storage_GroupNumber.Value
                        }
                        );
                }

                // Clearing ItemsSource first detaches the previous list before the new one is
                // bound.
                lsvStorage.ItemsSource = null;
                lsvStorage.ItemsSource = lstStorage;
                lsvStorage.UpdateLayout();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Filters the display rows by a case-sensitive substring match on Name. An empty box shows
        /// every row. The emptiness check uses the untrimmed text, so "  " trims to "" and matches
        /// every name.
        /// </summary>
        private void Search()
        {
            try
            {
                var lstrs = new List<SharedDLL.fld_ControlClass.fld_Store.csStorage>();
                // lstrs refers to lstStorage itself. Where/ToList builds a new list, so filtering
                // never changes lstStorage.
                lstrs = lstStorage;
                if (!txtSearch.Text.Equals(""))
                    lstrs = lstrs.Where(c => c.Name.Contains(txtSearch.Text.Trim().ToString())).ToList();

                lsvStorage.ItemsSource = null;
                lsvStorage.ItemsSource = lstrs;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// The button and every key release in txtSearch both rerun Search, so results follow the
        /// typed text.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each time the search box gets focus, switches the input language to the one
                // built from culture identifier 1065.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage =
System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void lsvStorage_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            showStore();
            // Marking the event handled stops the double-click from bubbling further up the tree.
            e.Handled = true;
        }

        /// <summary>
        /// Does nothing when no row is selected. Otherwise it opens the selected storage or brings
        /// its existing tab forward.
        /// </summary>
        private void showStore()
        {
            try
            {
                if (lsvStorage.SelectedItem != null)
                {
                    var select = lsvStorage.SelectedItem as SharedDLL.fld_ControlClass.fld_Store.csStorage;

                    TabItem tb = new TabItem();
                    // The tab name is built from the storage ID, so storage 12 gives "tb12". This
                    // name is how an already open tab is found.
                    tb.Name = "tb" + select.ID.ToString();
                    storeiD = select.ID;
                    bool isInTab = false;
                    int index = -1;
                    // The editor is built before the open-tab check and is shown only if a new tab
                    // is added. It receives the raw record matching the ID, or null if allStorage
                    // has none.
                    ucStorageDefinition store = new ucStorageDefinition(dkp, true, tbcMain, tb.Name, select.ID, lstStorage, allStorage.Where(w=>w.Storage_ID==select.ID).FirstOrDefault() );

                    //اطلاعات انبار
                    store.txbStorageName.Text = select.Name != null ? select.Name : "";
                    
                    store.txtStoreResponse.Text = select.StoreResponse;
                    store.txtAddress.Text = select.Address;
                    store.txtFax.Text = select.Fax;
                    store.txtDescription.Text = select.Description;
                    store.txtTell.Text = select.Tell;
                    store.chkIncreaseRealocationNumberWithHavaleOut.IsChecked = select.IncreaseNumberRealocationWithHavaleOut;
                    store.txtStorageGroup.Text = select.Storage_GroupNumber.ToString();
                    tb.Content = store;
                    // Scans the tabs for one with the same name and remembers its index for
                    // focusing.
                    for (int i = 0; i < tbcMain.Items.Count; i++)
                    {
                        if ((tbcMain.Items[i] as TabItem).Name == tb.Name)
                        {
                            index = i;
                            isInTab = true;
                        }
                    }
                    foreach (var item in tbcMain.Items)
                    {
                        if ((item as TabItem).Name == tb.Name)
                            isInTab = true;
                    }

                    // A new tab gets a closable header showing the storage name and is selected as
                    // it is added. An existing tab is focused instead, and the editor built above
                    // is not used.
                    if (!isInTab)
                    {
                        ucClosableTab uc = new ucClosableTab(tbcMain, tb);
                        uc.lblName.Content = select.Name;
                        tb.Header = uc;
                        tb.IsSelected = true;
                        tbcMain.Items.Add(tb);
                    }

                    else
                    {
                        (tbcMain.Items[index] as TabItem).Focus();
                    }
                    isInTab = false;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is fetched when the search box loads, and focus is then placed in the
                // search box.
                LoadStorage();
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void lsvStorage_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter opens the selected storage, the same as a double-click.
            if (e.Key == Key.Return)
            {
                showStore();
            }
        }

        /// <summary>
        /// Collapsing the expander saves the current column layout under key 166, the key the
        /// constructor reads.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                //ذخیره تغییرات گرید
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(lsvStorage.Columns.ToList(), 166);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
