/*
 * A multi-value WPF binding converter that decides whether a master-detail tab is shown for a
 * card-index row and, when it is shown, makes the DevExpress tab control select it. Convert reads
 * four bound values in a fixed order: tab name, row object, tab control and tab item. It matches
 * the lowercased name against four detail collections on csAccountMasterDetailCardex and returns
 * true only when that collection exists and has entries. For a visible tab it calls
 * SetCurrentItem, which queues the selection on the control's dispatcher, and ConvertBack is
 * unsupported, so the binding works one way only.
 */
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Globalization;
using System.Windows.Data;

namespace Report.SQLReport.Classess.ConrtolsClass
{
    class MasterDetailTabVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The first bound value must be non-null for ToString to succeed; lowercasing makes
            // the match case-insensitive, so "FactorDetail" and "factordetail" both reach the
            // first case.
            string TabName = values[0].ToString().ToLower();
            object item = values[1];
            // These as-casts give null when the bound values are of other types; any error this
            // causes in SetCurrentItem is caught there.
            DevExpress.Xpf.Core.DXTabControl control = values[2] as DevExpress.Xpf.Core.DXTabControl;
            DevExpress.Xpf.Core.DXTabItem TabItem = values[3] as DevExpress.Xpf.Core.DXTabItem;
            bool IsVisible = false;

            // Any other tab name falls to default, leaves IsVisible false and selects nothing.
            switch (TabName)
            {
                case "factordetail":
                    var Item = item as csAccountMasterDetailCardex;
                    // A row whose FactorDetail holds 3 entries gives true; a null row, a null list
                    // or an empty list each give false.
                    IsVisible = (Item != null && Item.FactorDetail != null && Item.FactorDetail.Count > 0) ? true : false;
                    SetCurrentItem(TabItem, control, IsVisible);
                    break;
                case "accountingdocdetail":
                    var AccountingDocItem = item as csAccountMasterDetailCardex;
                    IsVisible = (AccountingDocItem != null && AccountingDocItem.AccountingDocDetail != null && AccountingDocItem.AccountingDocDetail.Count > 0) ? true : false;
                    SetCurrentItem(TabItem, control, IsVisible);
                    break;
                case "recivedetail":
                    var ReciveItem = item as csAccountMasterDetailCardex;
                    IsVisible = (ReciveItem != null && ReciveItem.ReciveDetail != null && ReciveItem.ReciveDetail.Count > 0) ? true : false;
                    SetCurrentItem(TabItem, control, IsVisible);
                    break;
                case "paydetail":
                    var PayItem = item as csAccountMasterDetailCardex;
                    IsVisible = (PayItem != null && PayItem.PayDetail != null && PayItem.PayDetail.Count > 0) ? true : false;
                    SetCurrentItem(TabItem, control, IsVisible);
                    break;
                default:
                    break;
            }
            return IsVisible;
        }
        #region Function
        /// <summary>
        /// Finds the tab's position by looking up the tab item's DataContext in the control's
        /// ItemsSource, which must be an IList; a DataContext not in the list gives -1.
        /// </summary>
        public void SetCurrentItem(DevExpress.Xpf.Core.DXTabItem item, DevExpress.Xpf.Core.DXTabControl control, bool visible)
        {
            try
            {
                if (visible)
                {
                    var ind = ((System.Collections.IList)control.ItemsSource).IndexOf(item.DataContext);
                    // The selection is queued on the UI dispatcher at Render priority, not set
                    // during binding evaluation; when several tabs are visible, each queues its
                    // own index and the last one to run decides the selection.
                    control.Dispatcher.BeginInvoke(new Action(() =>
                 control.SelectedIndex = ind),
                  System.Windows.Threading.DispatcherPriority.Render);
                }
            }
            catch (Exception es)
            {
                // A failure here, such as a null control or an ItemsSource that is not an IList,
                // goes to the shared exception handler, and Convert still returns its visibility
                // result.
                SharedDLL.ClassExceptions.exeption(es, "");
            }
        }
        #endregion

        #region NotSupported
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
