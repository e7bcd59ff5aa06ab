/*
 * Shows, per product, the serial numbers recorded in the system, a count of those serials, and the
 * accounting count next to it. LoadSerial reads the serial records that are not recycled and
 * narrows them by the chosen product or customer and by the radio mode (all, entered only, sold
 * only). It then groups them by product and binds csProductSerial rows, each holding
 * csSerialDetail lines, to grdSerial. The list bound to the grid is shared state: printing
 * flattens it into a Stimulsoft report picked from buttons built on load, a double click opens one
 * row's details, and comparing writes the count difference back into it. Printing and comparing
 * therefore only give results after LoadSerial has bound the grid.
 */
using AccountingDataContext;
using DataBase;
using DataBase.fld_Report;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    /// <summary>
    /// Interaction logic for ucAllSerialProduct.xaml
    /// </summary>
    public partial class ucAllSerialProduct : UserControl
    {
        /// <summary>
        /// Supplies message texts; each ChangLanguage call passes a key and the Persian text to use
        /// as its fallback.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        long dd = 0;
        /// <summary>
        /// The constructor loads with the radio buttons' initial state, so if none of them is
        /// checked the grid starts empty.
        /// </summary>
        public ucAllSerialProduct()
        {
            //استارت کردن یو سی
            InitializeComponent();
            //لود کردن شماره سریال های موجود در سیستم
            LoadSerial();
        }
        /// <summary>
        /// Rebuilds the grid from the database using the current filter controls: it filters, then
        /// pairs entry and exit records by serial text, then groups the records by product into
        /// csProductSerial rows.
        /// </summary>
        private void LoadSerial()
        {
            // Any failure from the context, the stored procedure or a missing product goes to
            // ClassExceptions.exeption, and the grid keeps whatever list it had before.
            try
            {
                //اگر همه سریال ها انتخاب نشده بود
                if (rdbAllSerial.IsChecked == false &&
                    //و جست بای خرید انتخاب نشده بود
                     rdbJustBuy.IsChecked == false &&
                     rdbJustSell.IsChecked == false)
                    //برگرد
                    return;

                //گرفتن کانتکست 
                using (AccountingDataContextDataContext cont =
                    //از دکنتکس اصلی
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    //یک کیوری از سریال ها نگهداری میکنیم 
                    //زمانی که سریال حذف نشده باشد
                    var fltr = cont.ProductSerials.
                        Where(w => w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null);

                    //اسم کالا وارد شده باشد
                    List<ProductSerial> lst = new List<ProductSerial>();
                    // Index 1 of cmbProduct means one product is chosen. The flag is reused below
                    // so that the fallback to all serials does not overwrite the product list. If
                    // a customer is also chosen, the customer query is built from fltr and
                    // replaces this list.
                    bool productChosen = cmbProduct.SelectedIndex == 1 &&
                        //نام کالا  وارد شده باشد
                        ucProduct.SelectedProduct != null
                        //و شماره کالا بزرگتر از 0 
                        && ucProduct.SelectedProduct.Product_ID > 0;
                    // A serial matches the product through its factor line, its havale line, or a
                    // produce doc line whose TypeContent is not 2.
                    if (productChosen)
                    {

                        //نگهداشتن سریایی که جست بای خرید فروش باشد در لیست
                        lst = (from w in fltr
                               where w.FactorDetail.FactorDetail_ProductID == ucProduct.SelectedProduct.Product_ID ||
                                                           w.HavaleDetail.HavaleDetail_ProductID == ucProduct.SelectedProduct.Product_ID ||
                                               (w.ProduceDocDetail.ProduceDocDetail_ProductOrCustomerID == ucProduct.SelectedProduct.Product_ID
                                               && w.ProduceDocDetail.ProduceDocDetail_TypeContent != 2)
                               select w).ToList();
                    }

                    //اگر مشتری وارد شده باشد
                    //و کد مشتری بزرگتر از 0 باشد 
                    if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0)
                    {
                        //در لیست نگهداشتن سریالهای بودند که در آن لیست به فاکتور مشتری وصل بودند
                        lst = (from w in fltr
                               where w.FactorDetail.Factor.Factor_CustomerID == ucCustomer.CustomerCode.Customer_ID
                               select w).ToList();
                    }
                    else if (!productChosen)
                    {
                        //در غیر این صورت همه سریال ها در لیست نگهداری شوند
                        lst = fltr.ToList();
                    }

                    // In "all serials" mode the list is rebuilt from fltr, so the product and
                    // customer filters above have no effect.
                    if (rdbAllSerial.IsChecked == true)
                    {
                        lst = fltr.ToList();

                    }
                    else if (rdbJustBuy.IsChecked == true)
                    {

                        //لیست فاکتور خروج
                        List<ProductSerial> lstEnterFactor = lst.Where(w => w.ProductSerial_ReferID == 2 ||
                        w.ProductSerial_ReferID == 31 ||
                        w.ProductSerial_ReferID == 35 ||
                        w.ProductSerial_ReferID == 36).ToList(); 
                        // Records with refer codes 1, 32, 34 or 37 count as entries here, and
                        // codes 2, 31, 35 or 36 count as exits.
                        List<ProductSerial> lstEnterSerial = lst.Where(w => w.ProductSerial_ReferID == 1
                        || w.ProductSerial_ReferID == 32
                        || w.ProductSerial_ReferID == 34 ||
                        w.ProductSerial_ReferID == 37).ToList();
                        var cnt = lstEnterSerial.Count;
                        List<ProductSerial> newlstEnterSerial = new List<ProductSerial>();
                        // Pairs each entry with at most one exit that has the same serial text.
                        // The entries left unpaired are serials that came in more times than they
                        // went out.
                        for (int i = 0; i < cnt; i++)
                        {
                            // A matched exit is removed so it cannot cancel a second entry.
                            // Example: entries A, A, B and one exit A leave the second A and B.
                            var FtContain = lstEnterFactor.FirstOrDefault(p => p.ProductSerial_Serial == lstEnterSerial[i].ProductSerial_Serial);
                            if (FtContain != null)
                            {
                                lstEnterFactor.Remove(FtContain);
                                newlstEnterSerial.Add(lstEnterSerial[i]);
                            }
                        }
                        // Except takes away the paired entries, so lst keeps only the unpaired
                        // ones.
                        lstEnterSerial = lstEnterSerial.Except(newlstEnterSerial).ToList();
                        lst = lstEnterSerial;
                    }
                    else if (rdbJustSell.IsChecked == true)
                    {
                        //لیست فاکتور خروج
                        List<ProductSerial> lstExitSerial = lst.Where(w => w.ProductSerial_ReferID == 2 ||
                        w.ProductSerial_ReferID == 31 ||
                        w.ProductSerial_ReferID == 35 ||
                        w.ProductSerial_ReferID == 36).ToList();
                        //لیست فاکتور ورودی
                        List<ProductSerial> lstEnterSerial = lst.Where(w => w.ProductSerial_ReferID == 1
                        || w.ProductSerial_ReferID == 32
                        || w.ProductSerial_ReferID == 34 ||
                        w.ProductSerial_ReferID == 37).ToList();
                        List<ProductSerial> newlstExitSerial = new List<ProductSerial>();
                        // This mirrors the loop above with the roles swapped: each entry can
                        // cancel one exit, so exits A, A with one entry A leave the second exit A
                        // as sold.
                        for (int i = 0; i < lstExitSerial.Count; i++)
                        {
                            var FtContain = lstEnterSerial.FirstOrDefault(p => p.ProductSerial_Serial == lstExitSerial[i].ProductSerial_Serial);
                            if (FtContain != null)
                            {
                                lstEnterSerial.Remove(FtContain);
                                newlstExitSerial.Add(lstExitSerial[i]);
                            }
                        }
                        // Only the exit records with no matching entry stay in lst.
                        lstExitSerial = lstExitSerial.Except(newlstExitSerial).ToList();
                        lst = lstExitSerial;
                    }

                    //گروه بندی سریال ها بر اساس کالا
                    var lgr = lst.GroupBy(g => g.ProductSerial_ProductID).ToList();


                    //لیست تمامی اجناس
                    List<Product> lstpro = new RepositoryService().GetAllProduct();
                    //لیست سریال کالاهای وارد شده
                    List<csProductSerial> lstproSe = new List<csProductSerial>();
                    //لیست تعداد حسابداری
                    List<sp_AmarProduct2Result> lstamar = SharedClassStatic.asan_dbAsan7_Shared.
                        sp_AmarProduct2(SharedClassStatic.USID, null, null, null, null, null, null, true).ToList();
                    // These sets are used only for ProductCount below and do not contain codes 37
                    // and 36. ProductCount is entries minus exits among one group's details: three
                    // details with refer 1, one with 2 and one with 37 give 3 - 1 = 2.
                    int[] EnterRefer = { 1, 32, 34 };
                    int[] ExitRefer = { 2, 31, 35 };
                    //پیمایش کردن لیستی که گروه بندی شده بود


                foreach (var item in lgr)
                    {
                        //لیستی که تعداد سریالش رو داریم 
                        var pr = lstpro.FirstOrDefault(p => p.Product_ID == item.Key);

                        //ایجاد کلاس سریال برای محصول
                        csProductSerial ser = new csProductSerial();
                        //ست کردن کد محصول
                        ser.ProductCode = pr.Product_Code ?? 0;
                        //ست کردن تعداد حسابداری کالا
                        ser.ProductCount_hesabdari = lstamar.FirstOrDefault(p => p.Product_ID == item.Key)?.SumProduct_Count ?? 0;
                        //شماره محصول را در کلاس سریال ست میکنیم
                        ser.productID = item.Key ?? 0;
                         dd = item.Key ?? 0;
                        //نام محصول رو در کلاس سریال ست میکنیم
                        ser.ProductName = pr.Product_Name;
                        //نام کوتاه کالا
                        ser.ProductShortName = pr.Product_ShortName;
                        //مقدار سریال اصلی را ست میکنم
                        ser.Serial = pr.Product_PrimerySerial;
                        //لیست سریال جزعیات را ست میکنم
                        ser.lstSerialDetail = new List<csSerialDetail>();
                        // Counts the serial records of the current product group while they are
                        // turned into detail lines.
                        var cnt = 0;
                        //پیمایش کردن همه سریالی که توی آن لیست وجود دارد
                        foreach (var en in item)
                        {
                            // Each detail takes its customer from the factor line first, then the
                            // havale. Its date and number come from the factor, then the havale,
                            // then the produce doc header. With none of these the code and number
                            // are 0, the name is empty and the date is null. A factor or havale
                            // with no customer gives the name " ", because the null parts
                            // concatenate to a single space.
                            cnt++;
                            dd = cnt;
                            //ایجاد کلاس سریال جزعیات
                            csSerialDetail SerDetail = new csSerialDetail();
                            //ست کردن شماره سریال به کلاس سریال اصلی
                            SerDetail.Serial = en.ProductSerial_Serial;
                            //ست کردن کد مشتری  
                            SerDetail.CustomerCode = (en.FactorDetail == null ? (en.HavaleDetail == null ? 0 : (en.HavaleDetail.Havale.Customer?.Customer_CustomerCode ?? 0)) : (en.FactorDetail.Factor.Customer?.Customer_CustomerCode ?? 0));
                            //ست کردن نام مشتری
                            SerDetail.CustomerName = en.FactorDetail != null ? en.FactorDetail.Factor.Customer?.Customer_Name + " " + en.FactorDetail.Factor.Customer?.Customer_family : (en.HavaleDetail != null ? en.HavaleDetail.Havale.Customer?.Customer_Name + " " +
                                en.HavaleDetail.Havale.Customer?.Customer_family : "");
                            //ست کردن تاریخ فاکتور
                            SerDetail.FactorDate = en.FactorDetail == null ? (en.HavaleDetail == null ? (en.ProduceDocDetail == null ? (DateTime?)null : en.ProduceDocDetail.ProduceDocHeader.ProduceDocHeader_Date) : en.HavaleDetail.Havale.Havale_Date) : en.FactorDetail?.Factor?.Factor_FactorDate;
                            //ست کردن کد مرجع فاکتور
                            SerDetail.Referid = en.ProductSerial_ReferID ?? 0;
                            //ست کردن شماره فاکتور
                            SerDetail.FactorNum = en.FactorDetail == null ? (en.HavaleDetail == null ? (en.ProduceDocDetail == null ? 0 : en.ProduceDocDetail.ProduceDocHeader.ProduceDocHeader_CodeDocManually) : en.HavaleDetail.Havale.Havale_FishID) : en.FactorDetail?.Factor?.Factor_FactorNum;

                            //اضافه کردن کلاس جزعیات به کلاس اصلی
                            ser.lstSerialDetail.Add(SerDetail);

                        }

                        //ست کردن تعداد کلاس اصلی 
                        //که تعدادی که وارد شده از آن که خارج شده بدست می آید
                        ser.ProductCount = ((ser.lstSerialDetail.Where(p => EnterRefer.Contains(p.Referid)).Count()) - (ser.lstSerialDetail.Where(p => ExitRefer.Contains(p.Referid)).Count()));
                        //اضاف کردن کلاس اصلی به لیست
                        lstproSe.Add(ser);
                    }
                    //ست کردن لیست کلاس اصلی در جدول مورد نظر
                    grdSerial.ItemsSource = null;
                    // Setting the source to null first makes the DataGrid rebind even when it
                    // receives the same list instance.
                    grdSerial.ItemsSource = lstproSe;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so a failed load leaves the previous
                // rows on screen.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns LoadSerial with whatever filters and radio mode are set now.
        /// </summary>
        private void btnShowResult_Click(object sender, RoutedEventArgs e)
        {
            //لود کردن جدول 
            LoadSerial();
        }
        /// <summary>
        /// Prints the rows currently bound to grdSerial. fileName is the Tag of a report button
        /// built in splbtnPrint_Loaded.
        /// </summary>
        private void PrintListeSerial(string fileName)
        {
            try
            {
                // Access right 594 guards printing; the same number is logged after a successful
                // show.
                if (!ClassSettings.CheckAccessUser(594))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                    Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // If the grid was never bound to a List<csProductSerial>, lstSerial is null,
                // SelectMany throws, and the catch reports the error.
                var lstSerial = grdSerial.ItemsSource as List<csProductSerial>;
                // Makes one print row per serial detail and repeats the parent product's code,
                // name, count and main serial on each row.
                var lstDetail = lstSerial.SelectMany(s => s.lstSerialDetail,
                    (s, c) => new csAllSerialDetailPrint
                    {
                        CustomerCode = c.CustomerCode,
                        CustomerName = c.CustomerName,
                        FactorDate = c.FactorDate,
                        FactorNum = c.FactorNum,
                        ProductCode = s.ProductCode,
                        ProductCount = s.ProductCount,
                        productID = s.productID,
                        ProductName = s.ProductName,
                        ProductSerial = s.Serial,
                        Referid = c.Referid,
                        Serial = c.Serial
                    }).ToList();
                csCompanyReport csHeader = new csCompanyReport();
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                // The template is read from a RepFile folder under the process's current
                // directory, which is not necessarily the executable's folder.
                report.Load(Environment.CurrentDirectory + "\\RepFile\\" + fileName);
                // The names "Sherkat" and "SerialList" are the data source names the .mrt template
                // refers to.
                report.RegBusinessObject("Sherkat", csHeader);
                report.RegBusinessObject("SerialList", lstDetail);
                report.Compile();
                report.Show();
                // The use is logged only when loading, compiling and showing all finished without
                // an exception.
                new ClassSettings().SaveLog(594);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one button per active report whose Report_Referid is 52, in Report_Pri order. The
        /// panel is cleared first so that repeated Loaded events do not add duplicate buttons.
        /// </summary>
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //پاک کردن لیست گزارشات
                stpPrint.Children.Clear();
                //گزارشاتی که دسته بندیشون مربوط به چاپ سریال باشد
                var lstReport = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 52)
                    .OrderBy(p => p.Report_Pri).ToList();
                // The Tag is the file name up to its first dot plus the report ID plus ".mrt":
                // "Serial.mrt" with ID 7 gives "Serial7.mrt". A name with no dot makes Substring
                // throw, so no more buttons are added.
                foreach (var item in lstReport)
                {
                    //آیتم های گزارش رو اضافه میکنیم صورت دکمه
                    stpPrint.Children.Add(new Button() { Content = item.Report_Title, Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt", Background = null, MinWidth = 165, BorderBrush = null });
                    //ایجاد فایل گزارش
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);

                }
                //رویداد کلیک روی آیتم های گزارشات
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the report whose file name is stored in the clicked button's Tag.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                try
                {
                    //فراخوانی تابع چاپ گزارش
                    PrintListeSerial((sender as Button).Tag.ToString());
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }

            }
            finally
            {

            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints the first report, which is the one
        /// with the lowest Report_Pri.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //چاپ اولین آیتم موجود در گزارشات
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                    PrintListeSerial((((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Space opens a closed drop-down. It closes an open one only while the product search box
        /// is empty, so a space can still be typed into a search. Return moves focus to the next
        /// control.
        /// </summary>
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProduct.txtSearchAll.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
                GoToNextTab();


        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from the element that
        /// has focus now.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                // This is null when focus is not on a UIElement; nothing moves in that case.
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the same Space and Return handling as the product combo, checking the customer-name
        /// search box.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen; e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen; e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
                GoToNextTab();
        }

        /// <summary>
        /// Opens the selected product's serial detail lines in a modal window. Nothing happens when
        /// no row is selected.
        /// </summary>
        private void grdSerial_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdSerial.SelectedItem == null)
                    return;
                //ایجاد یو سی
                ucTechnicalSerialReport uc = new ucTechnicalSerialReport((grdSerial.SelectedItem as csProductSerial).lstSerialDetail);
                //ایجاد ویندو برای سند
                Window w = new Window();
                //ست کردن یو سی 
                w.Content = uc;
                //نمایش ویندو
                w.ShowDialog();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// For rows whose serial count and accounting count differ, stores the serial count minus
        /// the accounting count. For example, 5 serials against 3 in accounting gives 2. Rows whose
        /// counts are equal keep their earlier difference value.
        /// </summary>
        private void btnCompareResult_Click(object sender, RoutedEventArgs e)
        {
            if (grdSerial.ItemsSource == null)
                return;
            csProductSerial s = new csProductSerial();
            var lstProductSerial = grdSerial.ItemsSource as List<csProductSerial>;
            if (lstProductSerial != null)
            {
                foreach (csProductSerial item in lstProductSerial)
                {
                    if (item.ProductCount_hesabdari != item.ProductCount)
                    {
                        item.ProductCount_Diffrence = item.ProductCount - item.ProductCount_hesabdari;
                    }
                }
                // Each click appends one more new csProductSerial to the bound list.
                lstProductSerial.Add(s);
                // List<T> sends no change notifications, so the source is reset to make the grid
                // show the new values and the added row.
                grdSerial.ItemsSource = null;
                grdSerial.ItemsSource = lstProductSerial;
            }
        }
    }
}
