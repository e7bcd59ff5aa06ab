/*
 * WPF control for maintaining numbered factor groups, each a start–end number range, under a
 * factor type picked in cmbFactorType. Picking a type calls LoadFactorGroup, which fetches that
 * type's groups through GetFactorForLoad and binds the same list to the grid and to the
 * default-group combo. Adding a group checks its range against the bound list, saves it through
 * InsertEditFactor and then reloads. Activating, deactivating and deleting act on the grid's
 * selected row, and a change in the default combo is written back at once.
 */
using DataBase.GetFromDatabase;

using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;

using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucDefineFactorGroup : UserControl
    {
        /// <summary>
        /// One loader instance is kept for the control's lifetime and reused on every reload.
        /// </summary>
        private GetFactorForLoad LoadOperation = new GetFactorForLoad();
        public ucDefineFactorGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds one list object to both the grid and cmbDefault, so btnAdd_Click's overlap check
        /// reads the same list the user sees.
        /// </summary>
        private void LoadFactorGroup()
        {
            try
            {
                if (cmbFactorType.SelectedItem != null)
                {
                    // The factor type id is stored in the ComboBoxItem's ContentStringFormat, not
                    // its Content, and must parse as an int.
                    int FactorType = int.Parse((cmbFactorType.SelectedItem as ComboBoxItem).ContentStringFormat);
                    List<csFactorGroup> list = LoadOperation.GetFactorGroup(FactorType);
                    // Clearing ItemsSource first makes the controls rebind even when the list
                    // reference is unchanged; the cleared combo raises SelectionChanged with a
                    // null item, which cmbDefault_SelectionChanged skips.
                    grdFactorGroup.ItemsSource = null;
                    grdFactorGroup.ItemsSource = list;

                    cmbDefault.ItemsSource = null;
                    cmbDefault.ItemsSource = list;

                    // An empty list leaves cmbDefault with nothing selected.
                    if (list.Count > 0)
                    {
                        // Chooses the first group flagged isDefault, or else the first item.
                        // Either assignment raises cmbDefault_SelectionChanged, which saves that
                        // group as the default.
                        var def = list.Where(w => w.isDefault == true).FirstOrDefault();
                        if (def != null)
                        {
                            cmbDefault.SelectedItem = def;
                        }
                        else
                        { cmbDefault.SelectedIndex = 0; }
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbFactorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadFactorGroup();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbFactorType.SelectedItem == null)
                {
                    AsanMessageBox.csAsanMessageBox.Show("ابتدا نوع فاکتور را مشخص نمایید", "پیام", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // If any of the three fields is empty, or either number fails to parse, the click
                // does nothing and shows no message.
                if (txtStartNum.Text != "" && txtEndtNum.Text != "" && txtTitle.Text != "")
                {
                    decimal StartNum = 0;
                    decimal EndNum = 0;
                    if (decimal.TryParse(txtStartNum.Text, out StartNum) && decimal.TryParse(txtEndtNum.Text, out EndNum))
                    {
                        // Reversed bounds are swapped, so entering 500 and 300 stores the range
                        // 300–500.
                        if (StartNum > EndNum)
                        {
                            var d = StartNum;
                            StartNum = EndNum;
                            EndNum = d;
                        }

                        if (grdFactorGroup.ItemsSource != null)
                        {
                            List<csFactorGroup> List = grdFactorGroup.ItemsSource as List<csFactorGroup>;
                            // Any shared number counts as a conflict: an endpoint of either range
                            // inside the other. Example: existing 100–199 against new 150–250
                            // conflicts because 199 lies within 150–250; 200–250 does not. Bounds
                            // are inclusive, so 199–250 also conflicts.
                            var isInRange = List.Where(w => (w.StartNum >= StartNum && w.StartNum <= EndNum) ||
                                ((w.EndNum >= StartNum && w.EndNum <= EndNum) ||
                                ((StartNum >= w.StartNum && StartNum <= w.EndNum) || (EndNum >= w.StartNum && EndNum <= w.EndNum)))).FirstOrDefault();
                            // Only the first conflicting group is named in the error message.
                            if (isInRange != null)
                            {
                                AsanMessageBox.csAsanMessageBox.Show("شماره های وارد شده با دسته فاکتور " + isInRange.Title + " تداخل دارد ", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }

                        }
                        AccountingDataContext.FactorGroup Fc = new AccountingDataContext.FactorGroup();
                        Fc.FactorGroup_Title = txtTitle.Text;
                        Fc.FactorGroup_StartNumber = StartNum;
                        Fc.FactorGroup_EndNumber = EndNum;
                        // The group is linked to the factor type through the same
                        // ContentStringFormat id used when loading.
                        Fc.FactorGroup_ReferID = int.Parse((cmbFactorType.SelectedItem as ComboBoxItem).ContentStringFormat);
                        Fc.FactorGroup_USID = SharedClassStatic.USID;
                        Fc.FactorGroup_DateSet = DateTime.Now;
                        Fc.FactorGroup_Recycle = false;
                        Fc.FactorGroup_isActive = true;
                        Fc.FactorGroup_BankID = null;
                        float Tax = 0;
                        // An empty or unparsable percentage leaves Tax at 0, since TryParse sets
                        // its out value to 0 on failure; Dues below works the same way.
                        float.TryParse(txtTaxPercent.Text, out Tax);
                        Fc.FactorGroup_TaxPercent = Tax;

                        float Dues = 0;
                        float.TryParse(txtDuesPercent.Text, out Dues);
                        Fc.FactorGroup_DuesPercent = Dues;

                        // Returns whether the save succeeded. On success the grid is reloaded and
                        // the number and title fields are cleared, while the tax and dues fields
                        // keep their text.
                        var r = new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().SaveFactorChequGroup(Fc);
                        if (r)
                        {
                            LoadFactorGroup();
                            txtEndtNum.Text = "";
                            txtStartNum.Text = "";
                            txtTitle.Text = "";
                        }
                        else
                        {
                            AsanMessageBox.csAsanMessageBox.Show("دسته فاکتور به درستی ذخیره نشده است ", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deactivates the group selected in the grid, whichever row's checkbox raised the event;
        /// nothing happens when no row is selected.
        /// </summary>
        private void chkActive_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactorGroup.SelectedItem != null)
                {
                    new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().changeNoActiveFactorGroup((grdFactorGroup.SelectedItem as
                        csFactorGroup).ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The confirmation only appears when a row is selected, because && stops
                // evaluating once SelectedItem is null.
                if (grdFactorGroup.SelectedItem != null && AsanMessageBox.csAsanMessageBox.Show("آیا میخواهید دسته فاکتور " + (grdFactorGroup.SelectedItem as csFactorGroup).Title
                    + " حذف گردد؟ ", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    var sta = new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().DeleteFactorGroup((grdFactorGroup.SelectedItem as csFactorGroup).ID);
                    // The grid is reloaded only when the delete reports success.
                    if (sta)
                    {
                        LoadFactorGroup();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Activates the grid's selected group, mirroring chkActive_Unchecked.
        /// </summary>
        private void chkActive_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactorGroup.SelectedItem != null)
                {
                    new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().changeActiveFactorGroup((grdFactorGroup.SelectedItem as
                        csFactorGroup).ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbDefault_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The null check on cmbDefault itself covers the event firing before the control
                // is fully built; a null SelectedItem after a rebind is skipped as well.
                if (cmbDefault != null && cmbDefault.SelectedItem != null)
                {
                    new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().ChangeDefaultFactorGroup((cmbDefault.SelectedItem as csFactorGroup).ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
