/*
 * Runs, on a background thread, a pass over every produce document header that is not marked
 * recycled, and reports progress in a progress bar and text box. The start button asks for
 * confirmation, stores the product choice and starts a thread on Repair_price_in_Produce. That
 * method walks the headers oldest first, hands each one to Repair with one shared data context,
 * and counts processed and changed headers. After each header it calls updateProgress. The cancel
 * button sets a flag that is checked before each header.
 */
using csAsanMessageBox = Design.GartevelMessageBox.csGartevelMessageBox;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Produce.fld_Repair
{
    public partial class ucRepairProduceDocument : UserControl
    {
        List<usp_GetAll_AvgFee_ProductsResult> AllAvgProducts;
        private int count_all = 0;
        private int count_Effected = 0;
        private bool isCancel = false;
        public ucRepairProduceDocument()
        {
            InitializeComponent();
        }
        csProduct selectedProduct;
        System.Threading.Thread t;
        /// <summary>
        /// تعمیر مبلغ سند تولید
        /// </summary>
        public void Repair_price_in_Produce()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Headers whose recycle flag is null or false are included, ordered by date.
                    // The query is only built here; it runs when Count and foreach enumerate it.
                    var ProduceList = (from x in Context.ProduceDocHeaders.Where(ph => ph.ProduceDocHeader_Recycle == null || ph.ProduceDocHeader_Recycle == false)
                                       orderby x.ProduceDocHeader_Date
                                       select x);

                    // This runs on the worker thread, so the progress bar maximum is set through
                    // its Dispatcher.
                    prg1.Dispatcher.Invoke(() => { prg1.Maximum = ProduceList.Count(); });

                    foreach (var header in ProduceList)
                    {
                        // Cancellation takes effect only between headers; a header already passed
                        // to Repair finishes first.
                        if (isCancel)
                            break;

                        count_all++;
                        string s = "سند شماره " + header.ProduceDocHeader_CodeDocManually + " به شرح :" + header.ProduceDocHeader_Description;

                        // Repair returning true counts the header as changed and shows its
                        // description; otherwise only the percentage is shown.
                        if (Repair(Context, header))
                        {
                            count_Effected++;
                            updateProgress(s, false);
                        }
                        else
                        {
                            updateProgress("", false);
                        }
                    }
                    // On cancel, log 915 is saved here and log 914 below is saved too.
                    if (isCancel)
                    {
                        updateProgress("عملیات توسط کاربر متوقف شد", true);
                        new csSaveLog().SaveLog(915, 0, null, null, null, null, null);
                    }
                    else
                        updateProgress("عملیات به اتمام رسید", true);

                    new csSaveLog().SaveLog(914, 0, null, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported on the UI thread, and no final summary is shown.
                txtProgress.Dispatcher.Invoke(new Action(() => { SharedDLL.ClassExceptions.exeption(ex,""); }));
            }
        }

        /// <summary>
        /// Each call advances the bar by one. For example, with Maximum 200 and Value reaching 50,
        /// empty text becomes "25.00 % ".
        /// </summary>
        void updateProgress(string text, bool isFinished = false)
        {
            txtProgress.Dispatcher.Invoke(new Action(() =>
            {
                prg1.Value += 1;
                if (text == "")
                {
                    double percent = prg1.Value / prg1.Maximum * 100;
                    text = percent.ToString("f2") + " % ";

                }

                txtProgress.Text = text;

                // The final call replaces the text with the counts and fills the bar to Maximum,
                // absorbing its own extra increment.
                if (isFinished)
                {
                    txtProgress.Text = string.Format("{0} سند مورد بررسی قرارگرفت و {1}سند تغییر یافت ", count_all, count_Effected);
                    prg1.Value = prg1.Maximum;
                    btnCancel.IsEnabled = false;
                }

            }));
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (csAsanMessageBox.Show("این عملیات قابل توقف و یا قابل بازگشت نیست ، حتما قبل از شروع ،از اطلاعات خود نسخه پشتیبان تهیه نمایید. آیا ادامه میدهید ؟", "تایید", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                btnStart.IsEnabled = false;
                btnCancel.IsEnabled = true;
                // Index 0 means no product is chosen, so selectedProduct is null.
                if (cmbProduct.SelectedIndex == 0)
                {
                    selectedProduct = null;
                }
                else
                {
                    this.selectedProduct = ucProduct.SelectedProduct;
                }

                // A separate thread keeps the UI responsive, which is why every UI update goes
                // through Dispatcher.Invoke.
                t = new System.Threading.Thread(Repair_price_in_Produce);
                t.Start();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (csAsanMessageBox.Show("آیا از توقف عملیات اطمینان دارید ؟", "تایید", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The flag is a plain field, set on the UI thread and read by the worker loop.
                isCancel = true;
                btnCancel.IsEnabled = false;
            }
        }

    }
}
