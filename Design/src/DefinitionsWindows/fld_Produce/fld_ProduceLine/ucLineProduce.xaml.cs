/*
 * Shows production lines that are not marked recycled in a grid and opens a closable tab for a
 * line when the user double-clicks its row. FillList reads the lines and their usage records, then
 * builds one csProduceList row per line and stores the rows in produceList. The Loaded handler and
 * the rdoAll_Checked handler both call FillList and then bind produceList to the grid. Each
 * handler catches exceptions and passes them to ClassExceptions.exeption.
 */
using DataBase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_ProduceLine
{
    /// <summary>
    /// Interaction logic for UcLineProduce.xaml
    /// </summary>
    public partial class UcLineProduce : UserControl
    {
        /// <summary>
        /// Rows bound to the grid; FillList replaces this list only when at least one line is
        /// found, so with no lines it keeps its earlier contents.
        /// </summary>
        List<csProduceList> produceList = new List<csProduceList>();
        public UcLineProduce()
        {
            InitializeComponent();
        }

        private void FillList()
        {
            try
            {
                // Both queries are materialized with ToList, so the per-line Status count below
                // runs in memory over the loaded usage rows rather than once per line against the
                // database.
                List<LineProduce> lineProduces =
                    DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.LineProduces.
                    Where(w => w.LineProduce_Recycle == false).ToList();

                List<LineProduceUse> litmulUse = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.LineProduceUses.
                    Where(w => w.LineProduceUse_Recycle == false).ToList();

                if (lineProduces.Count > 0)
                {
                    // Status is 1 when the number of this line's usage rows with status 1 equals
                    // its level count (a null count is taken as 0), otherwise 0; for example,
                    // level 3 with three such rows gives 1 and with two gives 0, and a null level
                    // with no such rows also gives 1 because 0 equals 0.
                    produceList = lineProduces.Select(l => new csProduceList
                    {
                        id = l.LineProduce_ID,
                        Level = l.LineProduce_LevelCount ?? 0,
                        DateCreate = l.LineProduce_DateSet.Value.Date,
                        Title = l.LineProduce_Title,
                        Status = (litmulUse.Where(w => w.LineProduceUse_LineProduceID == l.LineProduce_ID)
                                            .Where(w => w.LineProduceUse_Status == 1).Count()) == (l.LineProduce_LevelCount ?? 0) ? 1 : 0
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void InsertTab()
        {
            try
            {
                TabItem tabItemNew = new TabItem();

                ucClosableTab user = new ucClosableTab(this.tbMain, tabItemNew);

                // With no row selected the cast yields null and reading Title throws, so the catch
                // below reports it and no tab is added.
                user.lblName.Content = (this.dtgAdvancedProduceReg.SelectedItem as csProduceList).Title;
                tabItemNew.Header = user;

                // The sub control is built with no arguments, so nothing about the selected line
                // is passed to it here.
                UcLineProduceSub ucCenterReport = new UcLineProduceSub();

                tabItemNew.Content = ucCenterReport;
                tbMain.Items.Add(tabItemNew);
                tabItemNew.IsSelected = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgAdvancedProduceReg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InsertTab();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                FillList();
                dtgAdvancedProduceReg.ItemsSource = produceList;
                // Refresh redraws the rows even when ItemsSource is set to the same list instance
                // it already held.
                dtgAdvancedProduceReg.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdoAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                FillList();
                dtgAdvancedProduceReg.ItemsSource = produceList;
                dtgAdvancedProduceReg.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
