/*
 * Edits a production entry held in the grid grdListProduceProduct, whose rows are csProduceDetail
 * objects with a count, a unit fee, Bed and Bes totals and a type code. Cell edits keep the fee,
 * the count, the totals and the type of the edited row in step, then rebind the grid. Keyboard
 * helpers move between the editable cells and pre-fill a default store. DeleteRow makes sure the
 * grid keeps at least one row. btnEdit_Click goes through EditProduce to EditDocument when Refer
 * is 1 or to editFormul when Refer is 2; each checks balance, stores and other rules, then hands
 * Prdetail to InsertEditDeleteProduce and may print and close. Prdetail is the shared state: the
 * grid shows it, and the checks and the save calls read it.
 */
using AccountingDataContext;
using DevExpress.Xpf.LayoutControl;
using FarsiLibrary.WPF;
using FarsiLibrary.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using DataBase;
using Report;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.GartevelMessageBox;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.classes;
using System.Windows.Controls.Primitives;
using DataBase.Class;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using ClassEditionProduce = SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {
        #region --------------------------------Function----------------------------------- 
        /// <summary>
        /// Removes the selected row from Prdetail and rebinds the grid. When no row is selected,
        /// SelectedIndex is -1 and neither branch runs.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                // The only row is being deleted, so an empty csProduceDetail is added afterwards
                // and the grid never ends up with no row to type into.
                if (grdListProduceProduct.SelectedIndex > -1 && grdListProduceProduct.Items.Count == 1)
                {
                    grdListProduceProduct.CancelEdit();
                    Prdetail.Remove(Prdetail[grdListProduceProduct.SelectedIndex]);
                    // Totals are recalculated on the list with the row gone but before the blank
                    // row is added.
                    calculatebedbes();
                    csProduceDetail NewRow = new csProduceDetail();
                    grdListProduceProduct.CancelEdit();
                    // Detaching and reattaching ItemsSource makes the grid rebuild its rows from
                    // the changed list.
                    grdListProduceProduct.ItemsSource = null;
                    Prdetail.Add(NewRow);
                    grdListProduceProduct.ItemsSource = Prdetail;
                }
                else if (grdListProduceProduct.SelectedIndex > -1 && grdListProduceProduct.Items.Count > 1)
                {
                    grdListProduceProduct.CancelEdit();
                    Prdetail.Remove(Prdetail[grdListProduceProduct.SelectedIndex]);
                    // Whichever row was removed, the row now at the end of the list gets visible
                    // set to Visible.
                    Prdetail[Prdetail.Count - 1].visible = System.Windows.Visibility.Visible;

                    grdListProduceProduct.CancelEdit();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                    // In this branch the totals are recalculated only after the grid has been
                    // rebound.
                    calculatebedbes();
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Reconciles fee, count and totals on the edited row, depending on which column was
        /// edited. The grid is then rebound to a copy of the list and the selection is restored.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                int index = grdListProduceProduct.SelectedIndex;
                // ToList builds a new list that holds the same row objects. csProduceDetail is a
                // reference type, as the as-cast further down requires. Changes made through
                // _Prdetail therefore reach the rows in Prdetail, but the grid is rebound to this
                // new list.
                List<csProduceDetail> _Prdetail = Prdetail.ToList();
                // After a fee edit, the total on the side already in use is recomputed. Bes is
                // chosen whenever Bed is zero. Example: fee 2500 and count 4 put 10000 into Bes.
                if (e.Column == colFeeAmount)//قیمت واحد
                {
                    if (_Prdetail[index].ProduceDetail_TotalAmountBed == 0)
                        _Prdetail[index].ProduceDetail_TotalAmountBes = (_Prdetail[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee * _Prdetail[index].ProduceDetail_Count);
                    else

                        _Prdetail[index].ProduceDetail_TotalAmountBed = (_Prdetail[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee * _Prdetail[index].ProduceDetail_Count);

                    // Rebinding clears the selection, so the saved index is selected again and the
                    // grid takes focus.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _Prdetail;
                    grdListProduceProduct.SelectedIndex = index;
                    grdListProduceProduct.Focus();

                }
                // Only the selected row is handled, and only when its count is nonzero, because
                // the fee is found by dividing by the count.
                if (e.Column == colTotalAmountBed)//مبلغ کل بدهکار
                {
                    for (int i = 0; i < _Prdetail.Count; i++)
                    {


                        if (grdListProduceProduct.SelectedIndex == i && _Prdetail[i].ProduceDetail_Count != 0)
                        {
                            if (_Prdetail[i].ProduceDetail_TotalAmountBes == 0)
                            {
                                if (_Prdetail[i].ProduceDetail_TotalAmountBed > 0)
                                {
                                    // For a nullable type this test amounts to "type is not 2",
                                    // null included. Rows of type 2 never have their fee or type
                                    // changed here.
                                    if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                                   (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                                    {
                                        // The fee is taken back from the total. Example: Bed 12000
                                        // over a count of 3 gives a fee of 4000, and type 3 marks
                                        // the row as a Bed row.
                                        _Prdetail[i].ProduceDetail_Fee = _Prdetail[i].ProduceDetail_TotalAmountBed / _Prdetail[i].ProduceDetail_Count;
                                        _Prdetail[i].ProduceDetail_ProductAndCustomerType = 3;
                                    }
                                }
                                else if (_Prdetail[i].ProduceDetail_TotalAmountBed == 0)
                                {
                                    if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                                    (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                                    {
                                        // With both totals at zero, the row falls back to type 1.
                                        _Prdetail[i].ProduceDetail_ProductAndCustomerType = 1;
                                    }
                                }
                            }
                            else
                            {
                                // A row whose Bes is already set cannot also carry Bed, so the Bed
                                // amount just entered is cleared.
                                _Prdetail[i].ProduceDetail_TotalAmountBed = 0;
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _Prdetail;
                }
                else if (e.Column == colTotalAmountBes) //مبلغ کل بستانکار
                {
                    // Mirrors the Bed branch. An entered Bes gives type 1 and a fee worked out
                    // from it. A Bes of zero gives type 3. A Bes entered while Bed is set is
                    // cleared.
                    for (int i = 0; i < _Prdetail.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i && _Prdetail[i].ProduceDetail_Count != 0)
                        {
                            if (_Prdetail[i].ProduceDetail_TotalAmountBed == 0)
                            {
                                if (_Prdetail[i].ProduceDetail_TotalAmountBes > 0)
                                {
                                    if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                                            (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                                    {
                                        // Example: Bes 9000 over a count of 2 gives a fee of 4500,
                                        // and the row becomes type 1.
                                        _Prdetail[i].ProduceDetail_Fee = _Prdetail[i].ProduceDetail_TotalAmountBes / _Prdetail[i].ProduceDetail_Count;
                                        _Prdetail[i].ProduceDetail_ProductAndCustomerType = 1;
                                    }
                                }
                                else if (_Prdetail[i].ProduceDetail_TotalAmountBes == 0)
                                {
                                    if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                                       (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                                    {
                                        _Prdetail[i].ProduceDetail_ProductAndCustomerType = 3;
                                    }
                                }
                            }
                            else
                            {
                                // Bed already holds an amount, so the Bes value just entered is
                                // wiped.
                                _Prdetail[i].ProduceDetail_TotalAmountBes = 0;
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _Prdetail;
                }
                else if (e.Column == colPrCountp)
                {
                    // The count branch works on the row object taken from the event, not on the
                    // item at the selected index.
                    csProduceDetail objDetail = (e.Row.Item as csProduceDetail);
                    // A count of zero becomes 1, so the total below comes out as one fee and later
                    // fee calculations never divide by zero.
                    if (objDetail.ProduceDetail_Count == 0)
                    {
                        objDetail.ProduceDetail_Count = 1;
                    }
                    // Chooses the side to recompute. Bes is used when Bes is positive; Bed when
                    // only Bed is positive; otherwise Bes, for example when both are zero. Count 5
                    // with fee 1000 writes 5000 to the chosen side.
                    if (objDetail.ProduceDetail_TotalAmountBes > 0)
                    {
                        objDetail.ProduceDetail_TotalAmountBes = objDetail.ProduceDetail_Count * objDetail.ProduceDetail_Fee;
                    }
                    else if (objDetail.ProduceDetail_TotalAmountBes == 0 && objDetail.ProduceDetail_TotalAmountBed > 0)
                    {
                        objDetail.ProduceDetail_TotalAmountBed = objDetail.ProduceDetail_Count * objDetail.ProduceDetail_Fee;
                    }
                    else
                    {
                        objDetail.ProduceDetail_TotalAmountBes = objDetail.ProduceDetail_Count * objDetail.ProduceDetail_Fee;
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _Prdetail;
                }
                // Runs after every branch. For columns not handled above, only focus and selection
                // are touched.
                grdListProduceProduct.Focus();
                grdListProduceProduct.SelectedIndex = index;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Sets the type of every row whose Bes is zero: 3 when Bed is positive and 1 when Bed is
        /// zero. Rows of type 2, rows with a nonzero Bes and rows with a negative Bed keep their
        /// type. The list is then stored as Prdetail.
        /// </summary>
        private void CheckProduct(List<csProduceDetail> _Prdetail)
        {
            try
            {
                for (int i = 0; i < _Prdetail.Count; i++)
                {
                    if (_Prdetail[i].ProduceDetail_TotalAmountBes == 0)
                    {
                        if (_Prdetail[i].ProduceDetail_TotalAmountBed > 0)
                        {
                            if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                                (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                            {
                                _Prdetail[i].ProduceDetail_ProductAndCustomerType = 3;
                            }
                        }
                        else if (_Prdetail[i].ProduceDetail_TotalAmountBed == 0)
                        {
                            if (_Prdetail[i].ProduceDetail_ProductAndCustomerType == null ||
                              (_Prdetail[i].ProduceDetail_ProductAndCustomerType != null && _Prdetail[i].ProduceDetail_ProductAndCustomerType != 2))
                            {
                                _Prdetail[i].ProduceDetail_ProductAndCustomerType = 1;
                            }
                        }
                    }
                }
                // EditDocument passes Prdetail itself, so in that call this assignment keeps the
                // same list.
                Prdetail = _Prdetail;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Moves left over columns by display index and begins editing the first one that is
        /// visible and writable. It never moves from display index 2 or lower, so the columns at 0
        /// and 1 are never reached this way.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdListProduceProduct.SelectedItem != null && grdListProduceProduct.CurrentCell != null)
                {
                    #region  Close Button
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1;
                        // FirstOrDefault relies on some column holding every display index between
                        // 2 and the current one.
                        DataGridColumn NewDataGridColumn = grdListProduceProduct.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (NewDataGridColumn.Visibility == System.Windows.Visibility.Collapsed || NewDataGridColumn.IsReadOnly)
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, NewDataGridColumn);
                            // A hidden or read-only column is first made the current cell, and
                            // then the recursive call moves one step further left from it.
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, NewDataGridColumn);
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.BeginEdit();
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Moves right to the next visible, writable cell and begins editing. At the end of a row
        /// it wraps to the next row, and on the plus column it adds a row.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdListProduceProduct.SelectedItem != null && grdListProduceProduct.CurrentCell != null)
                {
                    int AllColumn = grdListProduceProduct.Columns.Count;

                    // The next column is looked up by its position in Columns at the current
                    // display index plus one. The store is pre-filled only when that column is
                    // colStore and the row has no store chosen yet.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1] == colStore
                        && Prdetail[grdListProduceProduct.SelectedIndex].SelectedStore == null)
                    {
                        // User option 415 supplies a default store id; only a positive value is
                        // used.
                        int idStore = new DataBase.Class.ClassUserOptions().CheckOption_intValue(415);
                        if (idStore > 0 && Prdetail[grdListProduceProduct.SelectedIndex].StroePr != null)
                        {
                            // The default is picked from the row's own StroePr list. If no store
                            // there has that id, SelectedStore stays null and nothing is
                            // pre-filled.
                            Prdetail[grdListProduceProduct.SelectedIndex].SelectedStore = Prdetail[grdListProduceProduct.SelectedIndex].StroePr.Where(w => w.StoreID == idStore).FirstOrDefault();
                            if (Prdetail[grdListProduceProduct.SelectedIndex].SelectedStore != null)
                            {
                                this.Prdetail[grdListProduceProduct.SelectedIndex].ProduceDetail_StoreID = Prdetail[grdListProduceProduct.SelectedIndex].SelectedStore.StoreID;
                                this.Prdetail[grdListProduceProduct.SelectedIndex].ProduceDetail_StoreName = Prdetail[grdListProduceProduct.SelectedIndex].SelectedStore.StoreName;
                                // The recursive call skips the store step now that a store is set
                                // and moves onto the next column. When it returns, the code below
                                // reads the new current cell and moves on once more.
                                GoToNextCell();
                            }
                        }
                    }
                    #region Plus Button
                    // On the colAdd column, moving forward adds a new row instead of moving the
                    // cursor.
                    if (grdListProduceProduct.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();

                    }
                    else if (grdListProduceProduct.CurrentCell.Column.DisplayIndex < AllColumn - 1)
                    {
                        int Nextindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn NewDataGridColumn = grdListProduceProduct.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (NewDataGridColumn.Visibility == System.Windows.Visibility.Collapsed || NewDataGridColumn.IsReadOnly)
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, NewDataGridColumn);
                            GoToNextCell();
                        }
                        else
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, NewDataGridColumn);
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.BeginEdit();
                        }
                    }
                    else
                    {
                        // On the last column: in the last row the cursor goes back to column 0 of
                        // the same row without editing. In any other row it moves to display index
                        // 2 of the next row, the same lowest column GoToPreviousCell stops at.
                        if (grdListProduceProduct.SelectedIndex == grdListProduceProduct.Items.Count - 1)
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                            grdListProduceProduct.Focus();
                        }
                        else
                        {
                            grdListProduceProduct.SelectedIndex = grdListProduceProduct.SelectedIndex + 1;
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.BeginEdit();
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, as the Tab key would. It does
        /// nothing when no UIElement has focus.
        /// </summary>
        private void changeFocuse()
        {
            try
            {
                // Creating a FocusNavigationDirection object and setting it to a
                // local field that contains the direction selected.
                FocusNavigationDirection focusDirection = FocusNavigationDirection.Next;

                // MoveFocus takes a TraversalRequest as its argument.
                TraversalRequest request = new TraversalRequest(focusDirection);

                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #endregion

        #region  ----------------------------------Edit----------------------------------
        /// <summary>
        /// ویرایش توسط سند تولید
        /// </summary>
        private void EditDocument(object sender, int IsPrint = 0)
        {
            try
            {

                // A positive IDHavale blocks the edit. The message says this production document
                // was recorded from an incoming voucher and cannot be edited.
                if (IDHavale > 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "این سند تولید از روی حواله ورود ثبت شده است و امکان ویرایش وجود ندارد"), Lang.ChangLanguage("General.Alarm", "توجه")
                    , MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Both recalculations must run before totalbed is read. The edit continues only
                // when totalbed is exactly zero.
                calculatebedbes();
                calculatetypeproductbedorbes();

                if (totalbed != 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "تراز بدهکار و بستانکار را بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه")
                  , MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                ClassEditionProduce objEditionProduce = new ClassEditionProduce();
                // Every row not of type 2 needs a store id that is neither null nor 0. Rows
                // without one are listed one per line as code and name, and the edit stops.
                List<csProduceDetail> Prdetailbad = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 && (w.ProduceDetail_StoreID == null || w.ProduceDetail_StoreID == 0)).ToList();
                if (Prdetailbad.Count > 0)
                {
                    string result = "";
                    foreach (csProduceDetail item in Prdetailbad)
                    {
                        result += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                    }
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + result + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                
                // A blank form number stays 0. Non-numeric text makes decimal.Parse throw, the
                // catch below handles it, and nothing is saved.
                decimal FormNumber = new decimal();
                if (txtNumberForm.Text != "")
                {
                    FormNumber = decimal.Parse(txtNumberForm.Text);
                }
                foreach (csProduceDetail item in Prdetail)
                {
                    // A null serial list is replaced by an empty one so the count check works. A
                    // serial product whose count differs from its serial list, such as count 3
                    // with 2 serials, stops the edit at the first such row.
                    if (item.lstSerial == null)
                        item.lstSerial = new List<csProductSerial>();
                    if (item.ProduceDetail_Count != item.lstSerial.Count && item.Product_IsSerial == true)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", string.Format("کالای {0} تعداد سریال و تعداد اقلامش یکسان نیست", item.ProduceDetail_ProductAndCustomerName)), Lang.ChangLanguage("Message.Warning", "هشدار")
                        , MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                // Row types are set from their totals before the header is built and the rows are
                // handed over.
                CheckProduct(Prdetail);
                // TotalAmount adds up only positive Bed totals. Bed rows of 5000 and 3000 plus a
                // Bes row of 8000 give 8000. SelectedDateTime.Value throws when no date is picked,
                // and the catch handles it.
                ProduceDocHeader objProduceDocHeader = new ProduceDocHeader()
                {
                    ProduceDocHeader_Date = dtpset.SelectedDateTime.Value,
                    ProduceDocHeader_DateSet = DateTime.Now,
                    ProduceDocHeader_Recycle = false,
                    ProduceDocHeader_AccountingDocId = 0,
                    ProduceDocHeader_TotalAmount = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(p => p.ProduceDetail_TotalAmountBed),
                    ProduceDocHeader_Description = txtAdvancedtitle.Text,
                    ProduceDocHeader_USID = SharedClassStatic.USID
                };
                // The edit counts as done only when the first two tuple items are both positive.
                // Otherwise no message is shown and the window stays open.
                Tuple<decimal, decimal, int> returnvalue = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().EditProduceDocument(objProduceDocHeader, Prdetail, FormNumber, producqty, IdDocHeader, 1);
                if (returnvalue.Item1 > 0 && returnvalue.Item2 > 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام")
                        , MessageBoxButton.OK, MessageBoxImage.Information);
                    // Printing: a non-null sender with IsPrint 0 goes through PrintProduceDetail.
                    // IsPrint 1 calls csPrintPrepare directly and uses sender.ToString(), so it
                    // needs a sender. From btnEdit_Click, where sender is null and IsPrint is 0,
                    // no printing happens.
                    if (sender != null && IsPrint == 0)
                        this.PrintProduceDetail(sender, null);
                    else if (IsPrint == 1)
                    {
                        decimal FormNumberText = new decimal();
                        // TryParse leaves the number at 0 when the text is blank or not numeric.
                        bool FChkConversion = decimal.TryParse(this.txtNumberForm.Text, out FormNumberText);
                        new csPrintPrepare().PrintProduceDetail(sender.ToString(), Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID, (this.grdListProduceProduct.ItemsSource as List<csProduceDetail>), this.txtAdvancedtitle.Text, FormNumberText);
                    }
                    // The window is closed only after a successful edit.
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// ویرایش فرمول تولید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="IsPrint"></param>
        private void editFormul(object sender, int IsPrint)
        {
            // Checks run in this order: the grid has rows, the difference is zero, no row has both
            // totals at zero, every non-type-2 row has a store, and the title is not blank. Only
            // then is the formula saved.
            try
            {
                calculatebedbes();
                calculatetypeproductbedorbes();
                if (grdListProduceProduct.Items.Count == 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // decimal.Parse throws on blank or non-numeric text, and the catch ends the edit
                // with nothing saved.
                if (decimal.Parse(txtAccountDifferences.Text) == 0)
                {
                    // Here only a null StoreID counts as missing. Unlike EditDocument, a store id
                    // of 0 passes.
                    List<csProduceDetail> Prdetailbad = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 && w.ProduceDetail_StoreID == null).ToList();
                    List<csProduceDetail> bestbed0 = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0).ToList();

                    // Rows with neither Bed nor Bes are reported before missing stores, so that
                    // message shows first.
                    if (bestbed0.Count > 0)
                    {
                        string result = "";
                        foreach (csProduceDetail item in bestbed0)
                        {
                            result += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + result + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه")
                               , MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    if (Prdetailbad.Count > 0)
                    {
                        string result = "";
                        foreach (csProduceDetail item in Prdetailbad)
                        {
                            result += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + result + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه")
                             , MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    // A blank or whitespace-only title stops the save with a prompt for a title.
                    if (txtAdvancedtitle.Text.Trim() != "")
                    {
                        List<csTag> Lsttags = this.GetTagsFromPage();
                        new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().EditFormolProduce(FrmCode, Prdetail, txtAdvancedtitle.Text, null, Lsttags);
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام")
                            , MessageBoxButton.OK, MessageBoxImage.None);
                        // After the save, Prdetail is replaced with an empty list, so the control
                        // no longer holds the saved rows.
                        Prdetail = new List<csProduceDetail>();

                        // The window is closed before printing. The IsPrint 1 path prints from the
                        // grid's ItemsSource, not from Prdetail.
                        this.btnClose_Click(null, null);
                        if (sender != null && IsPrint == 0)
                        {

                            this.PrintProduceDetail(sender, null);
                        }
                        else if (IsPrint == 1)
                        {
                            decimal FormNumberText = new decimal();
                            bool FChkConversion = decimal.TryParse(this.txtNumberForm.Text, out FormNumberText);
                            new csPrintPrepare().PrintProduceDetail(sender.ToString(), Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID, (this.grdListProduceProduct.ItemsSource as List<csProduceDetail>), this.txtAdvancedtitle.Text, FormNumberText);
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه")
                            , MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    // A nonzero difference means the balance between consumed and produced items
                    // and services must be checked first.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction", "تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Information);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// ویرایش سند تولید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="IsPrint"></param>
        private void EditProduce(object sender, int IsPrint = 0)
        {

            // Refer 1 edits a production document and Refer 2 edits a production formula. Any
            // other value does nothing.
            try
            {
                if (Refer == 1)
                {
                    this.EditDocument(sender, IsPrint);
                }
                else if (Refer == 2)
                {
                    // A formula edit needs access right 558 and then a Yes to the confirmation
                    // question.
                    if (ClassSettings.CheckAccessUser(558) == false)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.You don't have permission for editing formula", "اجازه ویرایش فرمول به شما داده نشده است."), Lang.ChangLanguage("Header.Message", "پیام")
                            , MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    else if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                       MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        editFormul(sender, IsPrint);
                    }
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// The edit is refused when UserCanEdit_op464 is false. The message says the voucher date
        /// is earlier than the date allowed for editing.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!UserCanEdit_op464)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت حواله کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام")
               , MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // With a null sender and the default IsPrint of 0, a successful edit from this
                // button saves without printing.
                this.EditProduce(null);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #endregion
    }
}
