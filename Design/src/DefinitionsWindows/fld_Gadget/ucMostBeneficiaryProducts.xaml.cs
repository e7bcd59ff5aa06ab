/*
 * Fills a grid with the top ten products by profit, using FIFO when built with 2 and the
 * average-cost method when built with 1; any other value leaves the grid empty. Work starts on a
 * pool thread, and results are posted back to the UI thread through a scheduler captured when DoIt
 * runs.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Interaction logic for ucMostBeneficiaryProducts.xaml
    /// </summary>
    public partial class ucMostBeneficiaryProducts : UserControl
    {
        int RowCount = 10;
        private int MainAvg_1_Fifo_2 = 0;

        public ucMostBeneficiaryProducts(int Avg_1_Fifo_2)
        {
            InitializeComponent();
            MainAvg_1_Fifo_2 = Avg_1_Fifo_2;
            DoIt();
        }

        private void DoIt()
        {
            // Must run on the UI thread, as it does from the constructor, so the inner tasks below
            // run where controls can be changed.
            var context = TaskScheduler.FromCurrentSynchronizationContext();
            var task3 = Task.Factory.StartNew(() =>
            {
                var temp = new DataBase.fld_Report.csGagdetsController();
                if (MainAvg_1_Fifo_2 == 2)
                {
                    // The FIFO list is fetched on the pool thread; only the assignments are sent
                    // to the UI thread.
                    var xx = temp.Get_Product_Price_and_BenefitFiFO(RowCount);
                    var task1 = Task.Factory.StartNew(() =>
                    {
                        GrpBox1.Header = "ليست کالاهاي پر سود به روش فايفو";
                        GrpBox1.Tag = "General.TopBeneficiaryProductsFIFO";
                        GrdTopSalesList1.ItemsSource = xx;
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, context);
                }
                else if (MainAvg_1_Fifo_2 == 1)
                {
                    // This branch calls the average-cost method inside the UI-context task, so its
                    // query runs on the UI thread.
                    var task2 = Task.Factory.StartNew(() =>
                    {
                        Name = "ucMostBeneficiaryProducts1";
                        GrdTopSalesList1.ItemsSource = temp.Get_Product_Price_and_Benefit(RowCount);
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, context);
                }
            });
        }
    }
}
