/*
 * Shows the revision history of one currency order. It loads the order by ID, follows the chain of
 * records that name it as their edited predecessor, and chooses one of three layouts based on how
 * many versions it found. A lone order is shown read-only under a deleted header. Two versions
 * appear as one before/after comparison. Longer chains get a first-versus-last comparison plus one
 * expander per edit step. All loading runs once, from the constructor.
 */
using DataBase;
using System;
using System.Linq;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public partial class ucReportEditCurrencyOrder : UserControl
    {
        /// <summary>
        /// Filled by GetAllEditOrders with each later revision found along the chain. It is never
        /// cleared, so it relies on LoadFactor running only once per instance, as the constructor
        /// does.
        /// </summary>
        System.Collections.Generic.List<AccountingDataContext.CurrencyOrder> lstALlCurrOrder = new System.Collections.Generic.List<AccountingDataContext.CurrencyOrder>();
        private DataBase.GetFromDatabase.GetCurrencyorderLoad LoadOperation = new DataBase.GetFromDatabase.GetCurrencyorderLoad();
        /// <summary>
        /// Set before InitializeComponent and LoadFactor run, because LoadFactor reads it to pick
        /// the starting order.
        /// </summary>
        int OrderID;

        public ucReportEditCurrencyOrder(int _Orderid)
        {
            try
            {
                OrderID = _Orderid;
                InitializeComponent();
                // The empty catch below swallows any failure here without reporting it. LoadFactor
                // reports its own errors.
                LoadFactor();
            }
            catch
            {

            }
        }
        private void LoadFactor()
        {
            try
            {
                System.Collections.Generic.List<AccountingDataContext.CurrencyOrder> lstAll = new System.Collections.Generic.List<AccountingDataContext.CurrencyOrder>();

                // The requested order always goes in at index 0, so later indexes hold its
                // revisions. If the load returns null, a later property access throws and
                // LoadFactor's catch handles it.
                AccountingDataContext.CurrencyOrder currencyorder1 = LoadOperation.Load_CurrencyOrder(OrderID);
                lstAll.Add(currencyorder1);

                // Side effect only: fills lstALlCurrOrder, which the next lines read.
                GetAllEditOrders(OrderID);
                if (lstALlCurrOrder.Count > 0)
                {
                    // Revisions are sorted by ascending ID before they are appended, so lstAll
                    // runs from the original through its revisions in ID order.
                    var lstEdit = lstALlCurrOrder.OrderBy(o => o.CurrencyOrder_ID).ToList();
                    lstAll.AddRange(lstEdit);
                }
                // A single entry means no record points back to this order. This branch then
                // always shows the deleted header and the order on its own. A null ReferID is
                // passed on as 51 and a null FishID as 0.
                if (lstAll.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این سفارش حذف شده است";
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucEditCurOrder = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[0].CurrencyOrder_ID, lstAll[0].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[0].CurrencyOrder_ReferID, lstAll[0].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[0].CurrencyOrder_FishID, true, false, false, true);
                    ucEditCurOrder.grdFactorSale.IsEnabled = false;
                    ucEditCurOrder.dtpDate.IsEnabled = false;
                    dkpShowEdit.Children.Add(ucEditCurOrder);
                }
                else if (lstAll.Count == 2)
                {
                    // The "#.##" format gives "1234" for 1234 and "12.5" for 12.5. A null or zero
                    // FishID gives an empty number.
                    txbHeader.Text = "تاریخچه اصلاحات سفارش شماره " + (currencyorder1.CurrencyOrder_FishID == null ? 0 : (decimal)currencyorder1.CurrencyOrder_FishID).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucold = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[0].CurrencyOrder_ID, lstAll[0].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[0].CurrencyOrder_ReferID, lstAll[0].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[0].CurrencyOrder_FishID, true, false, false, true);
                    ucold.grdFactorSale.IsEnabled = false;
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucnew = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[1].CurrencyOrder_ID, lstAll[1].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[1].CurrencyOrder_ReferID, lstAll[1].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[1].CurrencyOrder_FishID, true, false, false, true);
                    ucnew.grdFactorSale.IsEnabled = false;
                    ucShowEditReport showEditCurOrder = new ucShowEditReport(ucold, ucnew);
                    dkpShowEdit.Children.Add(showEditCurOrder);
                }
                else if (lstAll.Count > 2)
                {
                    // Example: order 10 edited into 15, then into 22. lstAll is [10, 15, 22], the
                    // header reports 2 steps, and the summary compares 10 with 22.
                    txbHeader.Text = "تاریخچه اصلاحات سفارش شماره " + (currencyorder1.CurrencyOrder_FishID == null ? 0 : (decimal)currencyorder1.CurrencyOrder_FishID).ToString("#.##") + " : این فاکتور طی " + (lstAll.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    // The last constructor argument is false here, while the one- and two-version
                    // branches pass true.
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucfirst = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[0].CurrencyOrder_ID, lstAll[0].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[0].CurrencyOrder_ReferID, lstAll[0].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[0].CurrencyOrder_FishID, true, false, false, false);
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor uclast = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[lstAll.Count - 1].CurrencyOrder_ID, lstAll[lstAll.Count - 1].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[lstAll.Count - 1].CurrencyOrder_ReferID, lstAll[lstAll.Count - 1].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[lstAll.Count - 1].CurrencyOrder_FishID, true, false, false, false);
                    ucShowEditReport ucalledit = new ucShowEditReport(ucfirst, uclast);
                    dkpShowEdit.Children.Add(ucalledit);
                    lstAllEditFactor.Items.Clear();
                    // Step i compares version i-1 with version i. For [10, 15, 22] that gives step
                    // 1 (10→15) and step 2 (15→22).
                    for (int i = 1; i < lstAll.Count; i++)
                    {

                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };
                        DockPanel dkp0 = new DockPanel();
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucold0 = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[i - 1].CurrencyOrder_ID, lstAll[i - 1].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[i - 1].CurrencyOrder_ReferID, lstAll[i - 1].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[i - 1].CurrencyOrder_FishID, true, false, false, false);
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucnew0 = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(lstAll[i].CurrencyOrder_ID, lstAll[i].CurrencyOrder_ReferID == null ? 51 : (int)lstAll[i].CurrencyOrder_ReferID, lstAll[i].CurrencyOrder_FishID == null ? 0 : (decimal)lstAll[i].CurrencyOrder_FishID, true, false, false, false);
                        ucShowEditReport ucalledit0 = new ucShowEditReport(ucold0, ucnew0);

                        dkp0.Children.Add(ucalledit0);

                        exp.Content = dkp0;
                        lstAllEditFactor.Items.Add(exp);
                    }

                }
                // Log entry 284 is written with the order's ID and FishID after whichever branch
                // ran. An exception earlier in the method skips it.
                ClassSettings cs = new ClassSettings();
                cs.SaveLog(284, currencyorder1.CurrencyOrder_ID, currencyorder1.CurrencyOrder_FishID, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Finds the order whose edit ID equals idOrder, appends it, and recurses from that order's
        /// ID. The walk stops at the first lookup that returns null. An exception stops the walk,
        /// and the revisions already found are kept.
        /// </summary>
        private void GetAllEditOrders(int idOrder)
        {
            try
            {
                AccountingDataContext.CurrencyOrder currencyorderTemp = LoadOperation.Load_CurrencyOrder_EditID(idOrder);
                if (currencyorderTemp != null)
                {
                    lstALlCurrOrder.Add(currencyorderTemp);
                    GetAllEditOrders(currencyorderTemp.CurrencyOrder_ID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
