/*
 * Lists the dashboard gadgets a user can add and creates the chosen one by reflection. The
 * constructor localizes the window, copies the main window's font, then fills the list. Each entry
 * pairs a row number, a full type name from the Design assembly, an optional constructor argument
 * and a display title. Double-clicking an entry loads that type, creates an instance, stores it in
 * Gadget and closes the window, so the opener reads Gadget afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows
{
    /// <summary>
    /// Interaction logic for winAllGadget.xaml
    /// </summary>
    public partial class winAllGadget : Window
    {
        public winAllGadget()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            // Font family and size follow the main window so the list matches the rest of the
            // application; Classes.StaticVariable.mainWindows must already be set when this window
            // is built.
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            LoadGadget();
        }

        /// <summary>
        /// Holds the created gadget instance. It is assigned only after a successful double-click,
        /// so null on a new window means no gadget was created.
        /// </summary>
        public object Gadget { get; set; }

        /// <summary>
        /// The catalogue is fixed in code. Each Object string must match a full type name in the
        /// Design assembly exactly, because the double-click handler resolves it with
        /// Assembly.GetType.
        /// </summary>
        void LoadGadget()
        {
            try
            {
                var lst = new List<csAllGadget>();
                lst.Add(new csAllGadget { Row = 1, Object = "Design.DefinitionsWindows.fld_Gadget.ucAmareCheq", Title = "آمار چکها" });
                lst.Add(new csAllGadget { Row = 2, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.UcReportSaleBuyChart", Title = "نمودار خرید و فروش" });
                lst.Add(new csAllGadget { Row = 3, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_payAndReciveChart.UcPayAndReciveChart", Title = "نمودار بدهکار و بستانکار" });
                lst.Add(new csAllGadget { Row = 4, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductstatisticsChart.UcProductStatisticChart", Title = "نمودار آمار کالاها" });
                lst.Add(new csAllGadget { Row = 5, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_Productprofit.UcProductprofitChart", Title = "نمودار تولید" });
                lst.Add(new csAllGadget { Row = 6, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_VisitorsChart.UcVisitorsChart", Title = "نمودار عملکرد ویزیتور و بازاریاب" });
                lst.Add(new csAllGadget { Row = 7, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_CostsChart.UcCostsChart", Title = "نمودار هزینه" });
                lst.Add(new csAllGadget { Row = 8, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.UcRemainBankAndCash", Title = "نمودار موجودی صندوق و بانک" });
                lst.Add(new csAllGadget { Row = 9, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductprofitChart.UcFactorsProfit", Title = "نمودار سوددهی فاکتورها" });
                lst.Add(new csAllGadget { Row = 10, Object = "Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProduceChart.UcProduceAndConsumChart", Title = "کالاهای تولیدی و مصرفی" });
                // One type can back two entries that differ only in Input; rows 11 and 12 both
                // create ucTopSellings, passing 1 or 2 to its constructor.
                lst.Add(new csAllGadget { Row = 11, Object = "Design.DefinitionsWindows.fld_Gadget.ucTopSellings", Input = 1, Title = "لیست پر فروش ترین کالا ها بر اساس تعداد فروش" });
                lst.Add(new csAllGadget { Row = 12, Object = "Design.DefinitionsWindows.fld_Gadget.ucTopSellings", Input = 2, Title = "لیست پر فروش ترین کالا ها بر اساس قیمت فروش" });
                lst.Add(new csAllGadget { Row = 13, Object = "Design.DefinitionsWindows.fld_Gadget.ucMostBeneficiaryProducts", Input = 1, Title = "لیست سود ده ترین کالا ها به روش میانگین" });
                lst.Add(new csAllGadget { Row = 14, Object = "Design.DefinitionsWindows.fld_Gadget.ucMostBeneficiaryProducts", Input = 2, Title = "لیست سود ده ترین کالا ها به روش فایفو" });
                lst.Add(new csAllGadget { Row = 15, Object = "Design.DefinitionsWindows.fld_Gadget.ucKholaseAmareKol", Title = "خلاصه آمار کل خرید،فروش و سود" });
                lst.Add(new csAllGadget { Row = 16, Object = "Design.DefinitionsWindows.fld_Gadget.ucTopSellingsChart", Input = 1, Title = "نمودار پر فروش ترین کالاها بر حسب تعداد فروش" });
                lst.Add(new csAllGadget { Row = 17, Object = "Design.DefinitionsWindows.fld_Gadget.ucTopSellingsChart", Input = 2, Title = "نمودار پر فروش ترین کالاها بر حسب قیمت فروش" });
                lst.Add(new csAllGadget { Row = 18, Object = "Design.DefinitionsWindows.fld_Gadget.ucMostBeneficiaryProductsChart", Input = 1, Title = "نمودار سود ده ترین کالا ها به روش میانگین" });
                lst.Add(new csAllGadget { Row = 19, Object = "Design.DefinitionsWindows.fld_Gadget.ucMostBeneficiaryProductsChart", Input = 2, Title = "نمودار سود ده ترین کالا ها به روش فایفو" });
                lsvgadget.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                // A failure here is reported and leaves ItemsSource unset, so the window opens
                // with an empty list.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvgadget_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (lsvgadget.SelectedItem != null)
                {
                    var asm = System.Reflection.Assembly.Load("Design");
                    // GetType returns null for a name not found in the assembly;
                    // Activator.CreateInstance then throws, the catch reports it, and the window
                    // stays open with Gadget unchanged.
                    var type = asm.GetType((lsvgadget.SelectedItem as csAllGadget).Object);
                    object Input = (lsvgadget.SelectedItem as csAllGadget).Input;
                    object[] para = new object[1];
                    // Only an int, bool or string Input becomes the single constructor argument.
                    // For any other value, including null, para[0] stays null and the
                    // parameterless constructor is used; with Input = 2 the call acts like new
                    // T(2).
                    if (Input is int) para[0] = Convert.ToInt32(Input);
                    else if (Input is bool) para[0] = (bool)Input;
                    else if (Input is string) para[0] = Input.ToString();
                    if (para[0] != null) Gadget = Activator.CreateInstance(type, para);
                    else Gadget = Activator.CreateInstance(type);
                    // Closing only after Gadget is assigned lets the opener read the result as
                    // soon as the window returns.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
