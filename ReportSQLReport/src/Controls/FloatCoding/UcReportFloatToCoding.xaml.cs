/*
 * Shows a grid of float-code-to-coding rows for the current user, filtered by an optional coding
 * picked through the embedded coding search control and an optional float code from a combo box.
 * The constructor restores the saved grid columns, fills the float-code combo with a placeholder
 * at index 0, and then runs the first search. The Search button and the Search keyboard shortcut
 * run the search again. Print buttons are built when the split print button loads, and each print
 * uses the grid's filtered and sorted rows. Table printing and Excel export pass the grid itself
 * to the shared operation class, and the column layout is saved when the expander collapses, under
 * the same key it is loaded with.
 */
using Microsoft.Win32;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using DevExpress.Xpf.Grid;


namespace Report.SQLReport.Controls.FloatCoding
{
    /// <summary>
    /// Interaction logic for UcReportFloatToCoding.xaml
    /// </summary>
    public partial class UcReportFloatToCoding : UserControl
    {
        #region properties
        /// <summary>
        /// Holds the rows of the last search. It is replaced on every search and bound to the grid.
        /// </summary>
        List<csFloatCode> lstFloatCoding = new List<csFloatCode>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// First argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 7;
        #endregion
        #region Constructors
        public UcReportFloatToCoding()
        {
            InitializeComponent();
            csSettDevGrid gridSetting = new csSettDevGrid();
            // Key 129 must match the one used in Expander_Collapsed_1, or a saved column layout
            // would not be restored here.
            gridSetting.LoadGridSetting(grdFloatToCoding.Columns.ToList(), 129);
            // Filling the float-code combo first leaves its placeholder selected, so the first
            // search below runs with no float-code filter.
            SetFloatlist();

            SearchFactorDetail();


        }
        #endregion
        #region Events

        #endregion


        #region Methods
        //---------------------------Methods-------------------------------------
        public void SetFloatlist()
        {
            try
            {
                // Index 0 is a placeholder with ID 0. SearchFactorDetail treats index 0 as no
                // filter, so the real codes start at index 1.
                List<csFloatCode> listFloatCode = new List<csFloatCode>() {new csFloatCode() {
                floatCodeID =0 ,
                floatCodeTitle ="انتخاب کنید..."
                }};
                LoadfloatCodeAndReferfloat load = new LoadfloatCodeAndReferfloat();
                listFloatCode.AddRange(load.GetListOffloatCode().ToList());
                cmbFloatCode.ItemsSource = listFloatCode;
                cmbFloatCode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchFactorDetail()
        {
            try
            {
                // The coding filter is sent only when a coding is selected, its Coding is neither
                // 0 nor null, and cmbCoding is past index 0. The float-code filter is sent only
                // when cmbFloatCode is past its placeholder, and null goes in each other case. For
                // example, a coding of 0 with cmbCoding at index 1 still sends null.
                lstFloatCoding = new ClassFillMyForm().GetListFloatToCoding(SharedClassStatic.USID, ((ucCoding.SelectCoding != null && (ucCoding.SelectCoding.Coding !=0 && ucCoding.SelectCoding.Coding !=null)) && cmbCoding.SelectedIndex > 0)? ucCoding.SelectCoding?.Coding :null , cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeID :(int?) null);
                // Clearing first makes the grid drop the old list before the new one is bound.
                grdFloatToCoding.ItemsSource = null;
                grdFloatToCoding.ItemsSource = lstFloatCoding;



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Events


        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                SearchFactorDetail();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCoding_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the combo and moves focus into the coding search box, so typing goes there
            // while the drop-down is open.
            cmbCoding.SelectedItem = null;
            ucCoding.txtSearchCoding.Focus();
        }

        private void cmbCoding_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 1 marks that a coding with an ID above 0 was chosen. If none was chosen,
                // the selection cleared on opening stays empty.
                if (cmbCoding.SelectedIndex == 0)
                {
                    cmbCoding.SelectedIndex = 0;
                }
                else if (ucCoding.SelectCoding?.ID > 0)
                {
                    cmbCoding.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space toggles the drop-down. While the drop-down is open, Space closes it only
                // when the search box is empty, so a space typed into non-empty search text stays
                // in the text. e.Handled stops the combo's own Space handling.
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCoding.txtSearchCoding.Text == "")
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
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops the buttons piling up when Loaded fires again.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstButton = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstButton)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every button in the panel routes to ucFloatCoding_Click, which reads the print
                // file from the clicked button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucFloatCoding_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucFloatCoding_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader searchText = new csSearchHeader();


                // The clicked button's Tag picks the print file. A button with no Tag throws here,
                // and the handler below catches it.
                string pfd = (sender as Button).Tag.ToString();
                // Rows come through the grid's filtered and sorted data rather than the whole
                // lstFloatCoding, so the print follows what the grid currently shows.
                List<csFloatCode> lstFilteredSortData = GridManager<csFloatCode>.GetFilteredSortData(grdFloatToCoding);

                csPrintPrepare printPrepare = new csPrintPrepare();
                // ToolTip is this control's own, passed as its text or as null.
                printPrepare.FloatCodingReferPrint(pfd, SharedClassStatic.USID, ToolTip?.ToString(), lstFilteredSortData);
                csForSetting setting = new csForSetting();
                // 869 is the same value given to table printing and Excel export.
                setting.SaveLog(869, 0);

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
                    // The first print button acts as the default, and nothing happens if no
                    // buttons were loaded. ucFloatCoding_Click does not read its event argument,
                    // so null is passed.
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucFloatCoding_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation printOperation = new csGeneralSettingControlOperation();
                printOperation.PrintDev(grdFloatToCoding, viewdev, 869);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation printOperation = new csGeneralSettingControlOperation();
                printOperation.ExcelExport(grdFloatToCoding,
                    "مرکز هزینه",
                    869);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                
                csSettDevGrid gridSetting = new csSettDevGrid();
                // Uses the same key 129 the constructor loads with, so this layout is the one
                // restored next time.
                gridSetting.SaveGridSetting(grdFloatToCoding.Columns.ToList(), 129);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFloatToCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the static KeyOperation that the switch reads. Only Search is acted
                // on, and only when the Search button is enabled, so a disabled button also blocks
                // the shortcut.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion



    }
}
