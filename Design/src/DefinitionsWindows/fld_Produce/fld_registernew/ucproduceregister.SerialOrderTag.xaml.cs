/*
 * Three handlers on the produce register control, each working on the detail list Prdetail and the
 * form's controls. One opens the serial entry window for the single produced item in the list. One
 * moves the selected grid row to the top by raising its order value. One adds a picked tag to the
 * spTags panel, skipping tags already shown. Each handler catches any exception and hands it to
 * ClassExceptions.exeption.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Common;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DevExpress.Xpf.Grid;
using Newtonsoft.Json;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Data;
using System.Linq;
using System.Linq.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;


namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {

        #region Function

        #region Other

        private void menuSerialProduceProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                # region Btnserial_saz

                // Rows counted as produced items: those with type 3, or those with a positive
                // TotalAmountBed and a positive StoreID.
                var Pproduct = Prdetail.Where(w => (w.ProduceDetail_ProductAndCustomerType == 3 ||
                       (w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_StoreID > 0))).ToList();

                if (Pproduct.Count == 1)
                {
                    // A type 3 row with no positive StoreID passes the filter but opens no window
                    // and shows no message.
                    if (Pproduct.FirstOrDefault().ProduceDetail_StoreID > 0)
                    {
                        // The operation is the first value when TotalAmountBed is positive,
                        // otherwise the second. IsSuccssed is the field the constructor assigns
                        // through its out parameter.
                        winInsertSerials win = new winInsertSerials(Pproduct.FirstOrDefault(), Pproduct.FirstOrDefault().ProduceDetail_TotalAmountBed > 0 ? SellBuyOpration.اضافه_کردن : SellBuyOpration.کسر_سند, out IsSuccssed);
                        win.ShowDialog();
                        // A false result shows a warning and nothing else.
                        if (!IsSuccssed)
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                   
                }
                else if (Pproduct.Count > 1)
                {
                    // More than one candidate row blocks serial entry with a warning.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "کالاهای تولیدی در این سند بیشتر از یک کالا هستند"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else if (Pproduct.Count == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "هیچ کالای تولیدی در این سند وجود ندارد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                #endregion

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void menuOrderRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Max over the nullable orders gives null when the list is empty or every order is
                // null, which becomes 0. With orders 1, 2 and 5 the selected row gets 6.
                int MaxRow = Prdetail.Max(w => w.ProduceDetail_Order) ?? 0;
                // With no selected row, the cast gives null and the property read throws, which
                // the catch handles. The first row with the same ProductAndCustomerID is the one
                // changed.
                csProduceDetail Rowproduce = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerID == (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID).FirstOrDefault();
                Rowproduce.ProduceDetail_Order = MaxRow + 1;
                // Setting the source to null first makes the grid rebind to the re-sorted list,
                // where the highest order comes first.
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = Prdetail.OrderByDescending(w => w.ProduceDetail_Order);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnTag_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winInsertTag win = new winInsertTag();
                win.ShowDialog();

                if (win.SelectedTag != null)
                {
                    // Every child is taken as a TextBlock, and tags match on their ID string. A
                    // match returns, so a tag is never added twice.
                    foreach (var item in spTags.Children)
                    {
                        var res = item as TextBlock;
                        if (res.Tag.ToString() == win.SelectedTag.Tag_ID.ToString())
                            return;
                    }
                    TextBlock txb = new TextBlock() { Text = win.SelectedTag.Title, Tag = win.SelectedTag.Tag_ID.ToString(), Margin = new Thickness(3), Foreground = Brushes.WhiteSmoke, Background = Brushes.DeepSkyBlue };
                    // The remove item holds its TextBlock in Tag and is wired to Mi_Click.
                    MenuItem mi = new MenuItem() { Header = "حذف", Tag = txb };
                    mi.Click += Mi_Click;
                    txb.ContextMenu = new ContextMenu();
                    txb.ContextMenu.Items.Add(mi);
                    spTags.Children.Add(txb);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        #endregion
    }
}
