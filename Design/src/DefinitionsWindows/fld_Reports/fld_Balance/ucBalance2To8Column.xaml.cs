/*
 * Loads balance rows for the current user, optionally limited to a level, and shows them in the
 * grid. The constructor stores the mode and level, then searches at once. Search uses FIFO costing
 * when the mode is 1 and average costing otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_TarazClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Balance
{
    /// <summary>
    /// Interaction logic for ucBalance2To8Column.xaml
    /// </summary>
    public partial class ucBalance2To8Column : UserControl
    {
        int taraz_level = 0;
        /// <summary>
        /// A value of 1 selects FIFO; any other value selects average costing.
        /// </summary>
        int trazMode = 1;
        public ucBalance2To8Column(int? _taraz_level ,int _trazMode = 1)
        {
            // Mode must be set before Search runs, since Search reads it.
            trazMode = _trazMode;
            taraz_level = _taraz_level??0;
            InitializeComponent();
            // Passes the nullable argument, not the field that defaulted null to 0.
            Search(_taraz_level);
        }
        List<ClassTaraz> ReadyTaraz;
        /// <summary>
        /// Passed as the end date; stays null unless assigned elsewhere.
        /// </summary>
        DateTime? ToDate = null;
        public void Search(int? _taraz_level)
        {
            try
            {
                if (trazMode == 1)
                    ReadyTaraz = new csFillTaraz().GetTarazFIFO(SharedClassStatic.USID,
                                                         _taraz_level, this.ToDate, null);
                else
                    ReadyTaraz = new csFillTaraz().GetTarazAVG(SharedClassStatic.USID,
                                                         _taraz_level, this.ToDate, null);
                // Clearing the source first makes the grid drop its old rows before binding the
                // new list.
                grdBalance.ItemsSource = null;
                grdBalance.ItemsSource = ReadyTaraz;
            }
            catch (Exception x)
            {
                // The error goes to the shared handler instead of propagating; if loading fails,
                // the grid keeps its previous rows.
                ClassExceptions.exeption(x);
            }
        }
    }
}
