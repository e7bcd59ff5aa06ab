/*
 * Runs the context-menu actions for the selected or checked rows of grdFactor, whose items are
 * ClassFactor pre-production orders. Numerator printing loads the order's details and prints
 * numbered labels for each one. It then marks the order as numerator-printed, both in the database
 * and on the grid row. Attribute printing builds one row per detail for an attribute report and
 * sets a separate printed flag. The storage and store-group menus are filled on load, and their
 * clicks run PishBiniTolid over the rows ticked through selectrow1.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.Product;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.AsanMessageBox;
using System.Windows.Media.Effects;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Numerator;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Bars;
using Microsoft.Win32;
using SharedDLL.fld_ControlClass.fld_Numerator;

namespace Report.SQLReport.Controls.ShowOperation
{
    using Product = AccountingDataContext.Product;
    /// <summary>
    /// Interaction logic for UcReportSearchPishProduce.xaml
    /// </summary>
    public partial class UcReportSearchPishProduce : UserControl
    {
        /// <summary>
        /// Works only on grdFactor.SelectedItem and does nothing without a selection. One data
        /// context is used throughout, so the saved start numbers and the order's printed flag go
        /// through the same SubmitChanges calls.
        /// </summary>
        private void MenuNumeratorPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                /*این متد جهت پرینت کردن شماره دستی میباشد که باید روی هر محصولات از پیشتولید پرینت گرفته شود */
                int pishProduceID = 0;
                // Pish is assigned only when a row is selected; otherwise the method returns, so
                // it is always set below.
                ClassFactor Pish;
                if (grdFactor.SelectedItem != null)
                {
                    // A null Factor_ID becomes 0, and the queries then look for order ID 0.
                    pishProduceID = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;//پیشتولید
                    Pish = (grdFactor.SelectedItem as ClassFactor);
                }
                else
                {
                    return;
                }
                using (AccountingDataContextDataContext context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // The order is loaded through the same context, so the flag set on it later is
                    // tracked and saved by SubmitChanges.
                    PishProduce item = context.PishProduces.Where(p => p.PishProduce_ID == pishProduceID).FirstOrDefault();

                    // The print file list is fetched once, and the Tag of its first entry is the
                    // report used for every detail.
                    List<csReportFilePrint> files = new csReportFilePrint().GetPrintFile(119, "", 0);
                    // Details whose parent order has PishProduce_Recycle set to true are left out;
                    // false or null are kept.
                    var PishProduceDetailList = context.PishProduceDetails.Where(w => w.PishProduceDetail_PishProduceID == pishProduceID && (w.PishProduce.PishProduce_Recycle == false || w.PishProduce.PishProduce_Recycle == null)).ToList();//دریافت لیست محصولات جهت پرینت
                    foreach (PishProduceDetail itemproduced in PishProduceDetailList.ToList())
                    {
                        // A detail with count 0 prints nothing. A null count is not 0, so it goes
                        // on and is treated as 1 further down.
                        if (itemproduced.PishProduceDetail_Count == 0)
                            continue;
                        else
                        {
                            long maxg = 0;

                            var maxlist = context.Numerators.Where(w => w.Numerator_ProductID == itemproduced.PishProduceDetail_ProductID).ToList();

                            maxg = maxlist.Count > 0 ? maxlist.Max(w => w.Numerator_Numerator) + 1 : 1;

                            Product prod = context.Products.Where(w => w.Product_ID == itemproduced.PishProduceDetail_ProductID).FirstOrDefault();
                            string report = files[0].Tag.ToString();

                            List<ProductLabelPrint> ts = new List<ProductLabelPrint>();

                            // Details with a product ID of 0 or less get no numbers and no labels.
                            if (itemproduced.PishProduceDetail_ProductID > 0)
                            {
                                List<ClassFactorDetail> dt = new List<ClassFactorDetail>();
                                ClassFactorDetail st = new ClassFactorDetail();
                                st.FactorDetail_ProductID = prod.Product_ID;
                                // The detail's count is passed on to the numerator; for example, a
                                // null count becomes 1.
                                st.FactorDetail_Count = itemproduced.PishProduceDetail_Count ?? 1;
                                st.FactorDetail_ProductName = prod.Product_Name;
                                st.FactorDetail_ProductCode = prod.Product_Code;
                                st.FactorDetail_ProductLatin = prod.Product_LatinName;
                                st.FactorDetail_ProductDescription = prod.Product_Description;
                                st.SerialPrimery = prod.Product_PrimerySerial;
                                // The order number comes from the grid row, not from the database;
                                // a null number becomes 0.
                                st.FactorNumber = Pish.Factor_FactorNum ?? 0;
                                dt.Add(st);

                                // A detail with no stored start generates fresh numbers and saves
                                // the start; later prints reuse that start so reprinted labels
                                // carry the same numbers instead of consuming new ones.
                                if (itemproduced.PishProduceDetail_NumeratorStartFrom == null)
                                {
                                    // The first generated label's SerialFani must parse as a long.
                                    // Otherwise long.Parse throws, the outer catch handles it, and
                                    // details saved earlier in the loop stay saved.
                                    ts = new csNumerator().Generate(dt);//تولید شماره ها و ثبت آن در دیتابیس
                                    itemproduced.PishProduceDetail_NumeratorStartFrom = long.Parse(ts[0].SerialFani);//ثبت شماره های شروع
                                    // Saving inside the loop stores each detail's start number at
                                    // once, before the next detail is handled.
                                    context.SubmitChanges();
                                }
                                else
                                {
                                    // Regenerates the labels from the stored start number.
                                    ts = new csNumerator().LoadRepeatGenerate(dt, itemproduced.PishProduceDetail_NumeratorStartFrom.Value);
                                }

                                // One print job is sent per detail, each with that detail's labels
                                // only.
                                new csPrintPrepare().PrintLabel(report, SharedClassStatic.USID, ts);

                            }
                        }

                    }
                    // The order is marked as printed only after every detail has been handled.
                    if (item.PishProduce_isPrintNumerator != true)
                    {
                        // The flag is written only when it is null or false, which avoids a
                        // needless save on a reprint.
                        item.PishProduce_isPrintNumerator = true;
                        context.SubmitChanges();
                    }

                    // Updating the in-memory row lets the grid show the printed state without
                    // reloading from the database.
                    Pish.isPrintNumertaor = true;
                    grdFactor.RefreshData();
                }

            }
            catch (Exception exp)
            {
                // Any failure, from a missing print file to a parse or database error, ends here,
                // and work already submitted is kept.
                ClassExceptions.exeption(exp, "");
            }
        }


        /// <summary>
        /// Prints one attribute report for the whole selected order instead of one print per
        /// detail. It then sets PishProduce_isPrintAttribute on every run, even if the flag is
        /// already set.
        /// </summary>
        private void MenuAttributePrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int pishProduceID = 0;
                ClassFactor Pish;
                if (grdFactor.SelectedItem != null)
                {
                    pishProduceID = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;
                    Pish = (grdFactor.SelectedItem as ClassFactor);
                }
                else
                {
                    return;
                }


                /*این متد جهت پرینت کردن صفات محصولات میباشد که باید روی هر محصولات از پیشتولید پرینت گرفته شود */

                ClassFillMyForm clMyForm = new ClassFillMyForm();
                // The per-order attribute list and the shared attribute header are both passed to
                // the report unchanged.
                List<csAttributePivoted> headerattribute = clMyForm.GetAttributeListOfPishProduce(pishProduceID); //دریافت لیست صفات
                csAttributePivoted attribute = clMyForm.GetAttributeHeader(); //دریافت عنوان صفات

                // The report file is resolved before the context is opened, so a lookup failure
                // stops the method before anything is saved.
                List<csReportFilePrint> files = new csReportFilePrint().GetPrintFile(131, "", 0);
                string report = files[0].Tag.ToString();

                using (AccountingDataContextDataContext context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    // Unlike numerator printing, this query does not filter on the recycle flag.
                    IQueryable<PishProduceDetail> pishProduceDetailList = context.PishProduceDetails.Where(a => a.PishProduceDetail_PishProduceID == pishProduceID);
                    // Count and ProductCode default to 0 when null. StartNumerator stays null for
                    // details that have never been numbered. ReguestNumber is formatted with
                    // "#.##", so a whole number such as 1234 shows as "1234".
                    List<csPishProduce_Numerator> productRows = pishProduceDetailList.Select(
                        a => new csPishProduce_Numerator()
                        {
                            Count = a.PishProduceDetail_Count ?? 0,
                            ProductCode = a.Product.Product_Code ?? 0,
                            ProductName = a.Product.Product_Name,
                            StartNumerator = a.PishProduceDetail_NumeratorStartFrom,
                            ReguestNumber = (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##")


                        }).ToList();

                    // The printed flag is saved only after this call returns, so a failed print
                    // leaves the order unmarked.
                    new csPrintPrepare().FixedAttributeProductPrint(report, SharedClassStatic.USID, null, "لیست صفات ثابت کالا", headerattribute, attribute, productRows);//چاپ گزارش
                    var item = context.PishProduces.Where(p => p.PishProduce_ID == pishProduceID).FirstOrDefault();
                    item.PishProduce_isPrintAttribute = true;
                    context.SubmitChanges();
                }

                Pish.isPrintAttribute = true;
                grdFactor.RefreshData();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Each cell-value change flips selectrow1 on the currently selected row. Mnu_Click and
        /// MenuItem_Click read that flag to collect the ticked rows.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {

            if (grdFactor.SelectedItem == null)
                return;
            if ((grdFactor.SelectedItem as ClassFactor).selectrow1 == false)
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;
            else (grdFactor.SelectedItem as ClassFactor).selectrow1 = false;
        }


        /// <summary>
        /// Clearing the menu first keeps storages from being added twice when the menu loads again.
        /// Each item carries its Storage_ID in Tag for Mnu_Click.
        /// </summary>
        private void mnuPishBini_Loaded(object sender, RoutedEventArgs e)
        {
            RepositoryService repository = new RepositoryService();
            var storages = repository.GetStorage();
            mnuPishBini.Items.Clear();
            foreach (var item in storages)
            {
                MenuItem mnu = new MenuItem()
                {
                    Header = item.Storage_Name,
                    Tag = item.Storage_ID
                };
                mnu.Click += Mnu_Click;

                mnuPishBini.Items.Add(mnu);
            }
        }

        private void Mnu_Click(object sender, RoutedEventArgs e)
        {
            // Reads back the Storage_ID that mnuPishBini_Loaded stored in Tag.
            int storgeId = int.Parse((sender as MenuItem).Tag.ToString()); ;

            // ItemsSource is expected to be a List<ClassFactor>, and only rows with selectrow1 set
            // are sent.
            var checkedPishTolid = (grdFactor.ItemsSource as List<ClassFactor>).Where(p => p.selectrow1).ToList();
            if (!checkedPishTolid.Any())
            {
                csAsanMessageBox.Show("باید حداقل یک ردیف را با تیک گذاشتن انتخاب کنید");
                return;
            }
            // PishBiniTolid returns the order IDs it handled, and only those rows get
            // isPrintPishBiniTolid set.
            List<int> pishBiniFactorsId = PishBiniTolid(checkedPishTolid, storgeId);
            var allFactors = grdFactor.ItemsSource as List<ClassFactor>;
            foreach (var item in pishBiniFactorsId)
            {
                // When IDs repeat, only the first matching row in the grid list is marked.
                allFactors.Where(p => p.Factor_ID == item).FirstOrDefault().isPrintPishBiniTolid = true;
            }
            grdFactor.RefreshData();
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var checkedPishTolid = (grdFactor.ItemsSource as List<ClassFactor>).Where(p => p.selectrow1).ToList();
            if (!checkedPishTolid.Any())
            {
                csAsanMessageBox.Show("باید حداقل یک ردیف را با تیک گذاشتن انتخاب کنید");
                return;
            }
            // Same flow as Mnu_Click, but no storage ID is passed to PishBiniTolid.
            List<int> pishBiniFactorsId = PishBiniTolid(checkedPishTolid);
            var allFactors = grdFactor.ItemsSource as List<ClassFactor>;
            foreach (var item in pishBiniFactorsId)
            {
                allFactors.Where(p => p.Factor_ID == item).FirstOrDefault().isPrintPishBiniTolid = true;
            }
            grdFactor.RefreshData();
        }

        private void mnuPishBiniStoreGroup_Loaded(object sender, RoutedEventArgs e)
        {
            RepositoryService repository = new RepositoryService();

            // Storages are grouped by Storage_GroupNumber, and null or non-positive groups are
            // dropped. For example, group numbers 2, 2, 5 and 0 give two menu items, for groups 2
            // and 5.
            var groups = repository.GetStorage().GroupBy(p => p.Storage_GroupNumber).Where(p => p.Key != null && p.Key > 0).ToList();

            mnuPishBiniStoreGroup.Items.Clear();
            foreach (var item in groups)
            {
                MenuItem mnu = new MenuItem()
                {
                    Header = "گروه شماره " + item.Key,
                    Tag = item.Key
                };
                // Each group item carries its group number in Tag for
                // mnu_PishbiniStoreGroup_Click.
                mnu.Click += mnu_PishbiniStoreGroup_Click;

                mnuPishBiniStoreGroup.Items.Add(mnu);
            }
        }
    }
}
