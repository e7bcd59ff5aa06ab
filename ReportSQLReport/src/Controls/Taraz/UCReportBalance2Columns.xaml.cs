/*
 * Loads balance rows for one level into grdTaraz and prints them through Stimulsoft templates. The
 * constructor that takes a level fills the grid, hides colBed and colBes, and builds one print
 * button per matching report record. Each button's Tag holds a template file name. A click loads
 * that template from the RepFile folder, registers the header, company and grid rows, then
 * compiles, renders and shows it.
 */
using AsanControls;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using Report.SQLReport.Classess;
using Report.fld_Report;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for UCReportBalance2Columns.xaml
    /// </summary>
    public partial class UcReportBalance2Columns 
    {
        int? taraz_level = 1;
        /// <summary>
        /// Decides whether btnPrint_Click registers the rows as Taraz4Column or Taraz2Column. It
        /// starts false, so the two-column name is used unless the flag is set.
        /// </summary>
        bool isColumn4 = false;
        #region CtorFunctions
        /// <summary>
        /// Builds only the XAML tree, so the grid stays empty and no print buttons exist.
        /// </summary>
        public UcReportBalance2Columns()
        {
            InitializeComponent();
        }

        public UcReportBalance2Columns(int? _taraz_level)
        {
            // The level is stored first so that Search later reloads the same level.
            taraz_level = _taraz_level;
            InitializeComponent();
            decimal? _lastdocnumber = null;
            var readyTaraz = new csFillTaraz().GetTarazFIFO(SharedClassStatic.USID, taraz_level, null, _lastdocnumber);
            grdTaraz.ItemsSource = readyTaraz;

             colBed.Visible = false;
             colBes.Visible = false;
          
            // Print buttons are built after the grid is filled, but each click reads
            // grdTaraz.ItemsSource at click time.
            LoadPrintFile(41);
            SetTitle(taraz_level);
          
        }
     
        
        #endregion
        private void SetTitle(int? level)
        {
            string ft = isColumn4 ? "چهار ستونی" : "دو ستونی";
            switch (level)
            {
                case 1: break;
                case 3: break;
                case 5: break;
                
                case 10: break;
                case 14: break;
                case 18: break;
             
            }
        }

      
        private void LoadPrintFile(int atfReport)
        {
            try
            {
                // Cleared first so a repeated call does not add duplicate buttons.
                stpPrint.Children.Clear();
                // Only active records with a matching Report_Referid are used, ordered by
                // Report_Pri. That order sets the button order and so the split button's default.
                List<ReportFile> lstReport = SharedClassStatic.asan_dbAsan7_AttachShared.ReportFiles.Where(p => p.Report_Active == true
                    && p.Report_Referid == atfReport).OrderBy(p=>p.Report_Pri).ToList();
                foreach (ReportFile reportFile in lstReport)
                {
                    // The Tag is the stored file name up to its first dot, plus the record ID and
                    // ".mrt": Balance.mrt with ID 12 gives Balance12.mrt. A name with no dot makes
                    // Substring throw, which lands in the catch before any click handler is
                    // attached.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = reportFile.Report_Title,
                        Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) + reportFile.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    csHeaderReport.CreateStimul(reportFile.Report_FileName.ToString(), reportFile.Report_ID.ToString(),
                            reportFile.Report_File, "");
                }
                // Add Click Event 
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += btnPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                csHeaderReport Header = new csHeaderReport("", null, txbTitle.Text, DateTime.Now, SharedClassStatic.UserName, "", "", "", "", 0, "", "", "");
                csCompanyReport Company = new csCompanyReport();
             
                // The cast gives null if ItemsSource is not a List<ClassTaraz>, and that null is
                // then registered as the rows.
                var listdata = grdTaraz.ItemsSource as List<ClassTaraz>;
                StiReport report = new StiReport();
                string root = (sender as Button).Tag.ToString();
              
                report.Load(Environment.CurrentDirectory + "\\RepFile\\" + root);
                report.RegBusinessObject("Header", Header);
                report.RegBusinessObject("Company", Company);
                // Objects are registered before Compile and Render so that the template's data
                // sources bind to them.
                if(isColumn4)
                report.RegBusinessObject("Taraz4Column", listdata);
                else report.RegBusinessObject("Taraz2Column", listdata);
                report.Compile();
                report.Render();
                report.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Prints with the first dropdown button, which is the lowest Report_Pri; with no
            // buttons nothing happens. Passing null event args works because btnPrint_Click reads
            // only the sender.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                btnPrint_Click(btn, null);
            }
        }

        private void Search()
        {
            try
            {
                TaskScheduler uiThreadScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                bool notTotalAccount = chkNotShowParent.IsChecked ?? false;



                decimal? _lastdocnumber = null;
                

                // Repeats the constructor's load with the current taraz_level and replaces the
                // grid rows.
                var readyTaraz = new csFillTaraz().GetTarazFIFO(SharedClassStatic.USID, taraz_level, null, _lastdocnumber);
                grdTaraz.ItemsSource = readyTaraz;
           
                colBed.Visible = false;
                colBes.Visible = false;
          
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

     
    }
}
