/*
 * Shows the restore history kept in RestoreLog.xml in the current directory and lets the user
 * switch from this history view to the restore view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;
using System.IO;

namespace Design.DefinitionsWindows.fld_BackUpAndRestor
{
    /// <summary>
    /// Interaction logic for ucHistoryRestore.xaml
    /// </summary>
    public partial class ucHistoryRestore : UserControl
    {
        public ucHistoryRestore()
        {
            InitializeComponent();
            LoadRestores();
        }

        /// <summary>
        /// Lists every Restore entry ordered descending by its date text; Row numbers follow file
        /// order because they are assigned before sorting. A missing file leaves the grid
        /// unchanged.
        /// </summary>
        public void LoadRestores()
        {

            try
            {
                if (File.Exists(System.Environment.CurrentDirectory + "\\RestoreLog.xml"))
                {
                    XDocument doc = XDocument.Load(System.Environment.CurrentDirectory + "\\RestoreLog.xml");
                    int row = 0;
                    List<SharedDLL.fld_ControlClass.classes.HistoryDataBaseRestore> list = doc.Descendants("Restore").ToList()
                        .Select(item => new SharedDLL.fld_ControlClass.classes.HistoryDataBaseRestore { Row = ++row, Date = item.Element("DateTime").Value, DataBaseName = item.Element("DataBaseName").Value }).
                        OrderByDescending(y => y.Date)
                        .ToList();
                    grdxmllist.ItemsSource = list;
                }
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes this view through the main window, then opens a new ucRestore in its place.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {

            Classes.StaticVariable.mainWindows.closeWin(this, true);
            ucRestore uc = new ucRestore();
            Classes.StaticVariable.mainWindows.openWindowModel(uc);

        }


    }
}
