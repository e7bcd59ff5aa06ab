/*
 * Handles the pre-production search grid's menu and button actions: it prints fixed-attribute
 * reports for chosen pre-production orders and runs forecasts for a storage group. Rows are chosen
 * by the grid's current item or by the selectrow1 tick. After an action, the matching row flag
 * (isPrintAttribute or isPrintPishBiniTolid) is set and the grid is refreshed so the change shows
 * at once. The storage-group submenu is rebuilt on load, and each item's Tag carries the group
 * number that its click handler parses back to an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchPishProduce.xaml
    /// </summary>
    public partial class UcReportSearchPishProduce
    {
        private void mnu_PishbiniStoreGroup_Click(object sender, RoutedEventArgs e)
        {
            // Only rows ticked through selectrow1 are passed to the forecast.
            var FactorList = (grdFactor.ItemsSource as List<ClassFactor>)?.Where(p => p.selectrow1).ToList();
            if (!FactorList.Any())
                csAsanMessageBox.Show("باید حداقل یک ردیف را با تیک گذاشتن انتخاب کنید", "", MessageBoxButton.OK);
            else
            {
                // The clicked menu item's Tag holds the storage group number; this handler passes
                // false as the last argument, while the storage-group submenu handler passes true.
                var Factor__IDs = PishBiniTolid_Mojodi_storeGroup(FactorList, int.Parse((e.Source as MenuItem)?.Tag.ToString()), false);

                var l = grdFactor.ItemsSource as List<ClassFactor>;
                // Each returned ID is matched to its grid row and flagged, so the grid shows that
                // the forecast was printed for that order.
                foreach (var id in Factor__IDs)
                    l.Where(p => p.Factor_ID == id).FirstOrDefault().isPrintPishBiniTolid = true;

                grdFactor.RefreshData();
            }
        }

        #region چاپ صفت ها

        private void btnPrintAttribute_Click(object sender, RoutedEventArgs e)
        {
            // When attributeAfterNumerator is set, attributes print only for a current row whose
            // numerator was already printed; otherwise the current row goes straight to
            // PrintAttributes.
            if (attributeAfterNumerator == true)
            {
                if (grdFactor.SelectedItem as ClassFactor == null)
                    csAsanMessageBox.Show("حداقل باید یکی از ردیف ها انتخاب شود", "هشدار", MessageBoxButton.OK, MessageBoxImage.Information);
                else if ((grdFactor.SelectedItem as ClassFactor).isPrintNumertaor)
                    PrintAttributes((grdFactor.SelectedItem as ClassFactor));
                else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "باتوجه به فعال بودن تنظیمات مربوطه، ابتدا نمراتور  را چاپ کنید.  "), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                PrintAttributes((grdFactor.SelectedItem as ClassFactor));
            }
        }

        /// <summary>
        /// Loads the order's attribute list and header, finds print file 131, builds one numerator
        /// row per detail line, prints, then stores PishProduce_isPrintAttribute and sets the row's
        /// flag.
        /// </summary>
        private void PrintAttributes(ClassFactor item)
        {
            try
            {
                var temp = new ClassFillMyForm();
                var atrributeslistproduce = temp.GetAttributeListOfPishProduce((int)item.Factor_ID);
                var header = temp.GetAttributeHeader();
                var report = new csReportFilePrint();
                var prInvoice = report.GetPrintFile(131);

                var reportName = "";

                // The first print file's Tag gives the report name; with no file, a message is
                // shown and nothing is printed or saved.
                if (prInvoice != null && prInvoice.Count() > 0)
                {
                    reportName = prInvoice[0].Tag.ToString();
                }
                else
                {
                    csAsanMessageBox.Show("فایل  چاپ موجود نمی باشد", "", MessageBoxButton.OK);
                    return;
                }
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Null counts and product codes become 0, and every row carries the order's
                    // factor number formatted with "#.##", so 1250 becomes "1250" and 12.5 becomes
                    // "12.5".
                    var s = db.PishProduceDetails.Where(a => a.PishProduceDetail_PishProduceID == item.Factor_ID).Select(a => new csPishProduce_Numerator()
                    {
                        Count = a.PishProduceDetail_Count ?? 0,
                        ProductCode = a.Product.Product_Code ?? 0,
                        ProductName = a.Product.Product_Name,
                        StartNumerator = a.PishProduceDetail_NumeratorStartFrom,
                        ReguestNumber = item.Factor_FactorNum.Value.ToString("#.##")
                    }).ToList();
                    new csPrintPrepare().FixedAttributeProductPrint(reportName, SharedClassStatic.USID, null, "لیست صفات ثابت کالا", atrributeslistproduce, header, s);

                    // The printed flag is saved only after the print call returns, so an exception
                    // during printing leaves it unset and goes to the catch.
                    var pishProduce = db.PishProduces.Where(p => p.PishProduce_ID == (int)item.Factor_ID).FirstOrDefault();
                    pishProduce.PishProduce_isPrintAttribute = true;
                    db.SubmitChanges();
                }
                // The in-memory row is updated to match the stored flag, so the grid does not need
                // to be reloaded.
                item.isPrintAttribute = true;
                grdFactor.RefreshData();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void mnuPrintAttributes_Click(object sender, RoutedEventArgs e)
        {
            // Each ticked row is printed in turn; each PrintAttributes call has its own try block,
            // so a failing row does not stop the remaining rows.
            var l = (grdFactor.ItemsSource as List<ClassFactor>).Where(p => p.selectrow1);
            if (l.Count() == 0)
                csAsanMessageBox.Show("حداقل باید یکی از ردیف ها انتخاب شود", "هشدار", MessageBoxButton.OK, MessageBoxImage.Information);
            else
                foreach (var row in l)
                    PrintAttributes(row);
        }

        #endregion

        private void MnuPishBiniStoreGroupAnbardari_Loaded(object sender, RoutedEventArgs e)
        {
            RepositoryService g = new RepositoryService();
            // Storages are grouped by Storage_GroupNumber, and only group numbers greater than
            // zero become menu items.
            var storegroup = g.GetStorage().GroupBy(p => p.Storage_GroupNumber).Where(p => p.Key > 0 && p.Key != null).ToList();

            // The menu is cleared first so that repeated Loaded events do not add duplicate items.
            mnuPishBiniStoreGroupAnbardari.Items.Clear();
            foreach (var storeItem in storegroup)
            {
                MenuItem mnuItem = new MenuItem();

                mnuItem.Header = "گروه شماره " + storeItem.Key;
                // The click handler reads this group number back with int.Parse on Tag.ToString().
                mnuItem.Tag = storeItem.Key;
                mnuItem.Click += MnuPishBiniStoreGroupAnbardari_Click1;
                mnuPishBiniStoreGroupAnbardari.Items.Add(mnuItem);
            }
        }

        private void MnuPishBiniStoreGroupAnbardari_Click1(object sender, RoutedEventArgs e)
        {

            try
            {
                var FactorList = (grdFactor.ItemsSource as List<ClassFactor>)?.Where(p => p.selectrow1).ToList();
                if (!FactorList.Any())
                {
                    csAsanMessageBox.Show("باید حداقل یک ردیف را با تیک گذاشتن انتخاب کنید", "", MessageBoxButton.OK);
                    return;
                }
                // Same flow as the other forecast handler, but passes true and runs inside a try
                // block, so errors go to ClassExceptions.exeption.
                var Factor__IDs = PishBiniTolid_Mojodi_storeGroup(FactorList, int.Parse((e.Source as MenuItem)?.Tag.ToString()), true);

                var l = grdFactor.ItemsSource as List<ClassFactor>;
                foreach (var id in Factor__IDs)
                    l.Where(p => p.Factor_ID == id).FirstOrDefault().isPrintPishBiniTolid = true;

                grdFactor.RefreshData();
            }
            catch (Exception ex)
            { 
                ClassExceptions.exeption(ex);
            }
        }
    }
}
