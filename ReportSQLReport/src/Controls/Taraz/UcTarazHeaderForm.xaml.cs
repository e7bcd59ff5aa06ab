/*
 * Hosts a UcTarazShow balance view in dkpCon and prints its rows. FillConrentTraz rebuilds that
 * view from the level, mode, end date and optional last document number. It runs at construction,
 * when the date dropdown closes and when Enter is pressed in the number box. Printing reads the
 * traz field it sets, so a print uses the rows from the latest rebuild. Print buttons come from
 * csReportFilePrint, and every one routes to PrintTarazTwoColumn, which also saves a log entry.
 */
using SharedDLL;
using Report.SQLReport.Classess;
using Report.fld_Report;
using Stimulsoft.Report;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsanControls;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF.Controls;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for UcTarazHeaderForm.xaml
    /// </summary>
    public partial class UcTarazHeaderForm
    {      
        private int? taraz_level = 0;
        private int trazMode = 1;
        /// <summary>
        /// Report group passed to GetPrintFile when the print dropdown loads.
        /// </summary>
        private int atf = 77;
        #region CtorFunctions
        private UcTarazShow traz;
        public UcTarazHeaderForm(int? _taraz_level, int _trazMode = 1)
        {
           
            taraz_level = _taraz_level;
            trazMode = _trazMode;
            InitializeComponent();
            // Must follow InitializeComponent because it reads dtpStart and txtlastDocNumber and
            // fills dkpCon.
            FillConrentTraz(_taraz_level, _trazMode);
        }

        private void FillConrentTraz(int? _taraz_level  ,int _trazMode = 1)
        {
            decimal? _lastdocnumber;
           
            _lastdocnumber = null;
         
            // An empty box gives null; any other text goes through decimal.Parse, which throws on
            // non-numeric text.
            traz = new UcTarazShow(_taraz_level,
                   dtpStart.SelectedDateTime , _trazMode,
                    txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : _lastdocnumber);
            // Cleared first so only the newest view is shown.
            dkpCon.Children.Clear();
            dkpCon.Children.Add(traz);
        }
        #endregion
        private void txtlastDocNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk must parse as a decimal on its own. Digits pass, while letters,
                // a lone "." or "-" throw and are rejected by marking the event handled.
                decimal.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                FillConrentTraz(taraz_level,trazMode);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        #region تابع مربوط به پرینت

        private void Splbtnprint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {                     
                stpPrint.Children.Clear();
                var lst = new csReportFilePrint().GetPrintFile( atf , "",0);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    // اضافه نمودن فانکشن زیر برای مشخص نمودن رخداد کلیک موس 
                    (item as Button).Click += PrintTarazTwoColumn;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void PrintTarazTwoColumn(object sender, RoutedEventArgs e)
        {
            try
            {
                var filename = (sender as Button).Tag.ToString();
                // The control's ToolTip, or an empty string, is passed along to the print call.
                var con = this.ToolTip?.ToString() ?? "";
                var seh = new csSearchHeader();
                // Only EndDate is set, taken from the same picker that fed the displayed view.
                seh.EndDate = dtpStart.SelectedDateTime;

                new csPrintPrepare().PrintTarazTwoColumn(filename, con, SharedClassStatic.USID, traz.ReadyTaraz, seh);
                var sls = new csSaveLog();
                sls.SaveLog(822, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        private void Splbtnprint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints with the first dropdown button; with none, nothing happens.
                if ((splbtnprint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnprint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintTarazTwoColumn(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        private void txtlastDocNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter reloads the view; other keys keep their normal behaviour.
                if (e.Key == Key.Return)
                {
                    FillConrentTraz(taraz_level, trazMode);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
