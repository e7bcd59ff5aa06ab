/*
 * Shows accounts level by level, one tab per level, where each tab's Tag holds its level number.
 * Load runs on control load, tab change and search. It replaces the current tab's content with a
 * new inner list built from that level, the just-this-level option and this control, and hands it
 * frmpass. SelectedRow holds an optional filter row for the next levels and shows or hides its
 * title and remove button to match. Printing takes the current tab's rows and header.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using Microsoft.Windows.Controls;

namespace Report.SQLReport.Controls.Jurnals

{
    /// <summary>
    /// Interaction logic for ucReadingAccountList.xaml
    /// </summary>
    public partial class ucReadingAccountList : UserControl
    {
        public ucReadingAccountList()
        {
            InitializeComponent();
            // Runs the setter with null so the filter title and remove button start hidden.
            SelectedRow = null;
        }

        /// <summary>
        /// در صورتیکه پر باشه، در اینترلیست فیلتر میشه
        /// </summary>
        private SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz FilterRow;
        public SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz SelectedRow
        {
            get { return FilterRow; }
            set
            {
                // Null clears the text and hides the filter title and remove button; any row shows
                // them with its KolTitle and Coding.
                if (value == null)
                {
                    txbTitleFilter.Text = "";
                    txbTitleFilter.Visibility = System.Windows.Visibility.Collapsed;
                    btnRemoveFilter.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    txbTitleFilter.Text = "فیلتر سطوح بعدی بر اساس  :" + value.KolTitle + " " + value.Coding;
                    txbTitleFilter.Visibility = System.Windows.Visibility.Visible;
                    btnRemoveFilter.Visibility = System.Windows.Visibility.Visible;
                }
                FilterRow = value;
            }
        }
        /// <summary>
        /// Handed to each inner list created in Load.
        /// </summary>
        public object frmpass { get; set; }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Load();
        }

        private void Load()
        {
            // SelectionChanged can be raised while the XAML is still loading, before tbControl1 is
            // assigned; this check skips that call.
            if (tbControl1 == null) return;
            TabItem ti = tbControl1.Items[tbControl1.SelectedIndex] as TabItem;
            // Kept for the print title built in PrintTaraz.
            Header = ti.Header.ToString();
            // A tab with no Tag keeps its content unchanged.
            if (ti.Tag != null)
            {
                int currentLevel = int.Parse(ti.Tag.ToString());

                // بسته به اینکه اعمال فیلتر باشه یا خیر، میتونیم پر باشیم یا خیر.
                ucReadingAccount_InnerList uc = new ucReadingAccount_InnerList(currentLevel, rdbJustThisLevel.IsChecked ?? false, this);
                uc.frmpass = frmpass;
                ti.Content = uc;
                this.UpdateLayout();


            }
        }


        private string Header = "";
        private int atf = 167;

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the filter only hides its controls; tab content is rebuilt on the next
            // Load.
            SelectedRow = null;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (var x in lst)
                {
                    stpPrint.Children.Add(x.pButton);
                }
                // Every dropdown button sends its Click to splbtnPrint_Click_1, which passes that
                // button to PrintTaraz; a plain click on the split button uses the first one.
                foreach (var x in stpPrint.Children)
                {
                    (x as Button).Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    PrintTaraz(btn, null);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// The data comes from FillinglstForPrint on the inner list shown in the current tab.
        /// The print title adds the current tab header.
        /// </summary>
        private void PrintTaraz(object sender, RoutedEventArgs e)
        {
            string TypeFile = (sender as Button).Tag.ToString();

            // If the tab holds anything else, an inner list built with the parameterless
            // constructor is used instead.
            ucReadingAccount_InnerList uc = (tbControl1.Items[tbControl1.SelectedIndex] as TabItem).Content as ucReadingAccount_InnerList ?? new ucReadingAccount_InnerList();
            var lst = uc.FillinglstForPrint;
            new Report.fld_Report.csPrintPrepare().PrintMororHesab(TypeFile, "مرور حساب ها در سطح "+Header, SharedClassStatic.USID, lst);

            SharedDLL.csSaveLog csl = new SharedDLL.csSaveLog();
            // The log key 1086 differs from atf, which only selects the print files.
            csl.SaveLog(1086);

        }


    }
}
