/*
 * Charts the answers to one poll. The constructor that takes a poll stores it and loads messages
 * of category 9 whose PollId matches the poll's Id. It tallies those messages per option into
 * valueList and binds that single list to four chart controls. The combo box then chooses which of
 * the four is visible. The parameterless constructor loads nothing, so its charts have no data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.DataVisualization.Charting;
using Design.DefinitionsWindows.fld_MessageProject.Classes;






namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucChart.xaml
    /// </summary>
    public partial class ucChart : UserControl
    {
        /// <summary>
        /// Holds one entry per poll option and then one final wrong-answer entry. All four charts
        /// use this same list as their DataContext.
        /// </summary>
        private List<KeyValuePair<string, int>> valueList = new List<KeyValuePair<string, int>>();
        private List<csManageMessage> lstMeesage = new List<csManageMessage>();
        private csManageMessage PollDetail;
        public ucChart()
        {
            InitializeComponent();
        }
        public ucChart(csManageMessage _PollDetail)
        {
            // This must be set before LoadData runs, because the query reads PollDetail.Id and the
            // tally reads PollDetail.Option.
            PollDetail = _PollDetail;

            InitializeComponent();

            LoadData();
            // Starts with the vertical column chart shown, which matches combo index 0.
            if (IChartColumnV != null)
                IChartColumnV.Visibility = Visibility.Visible;

        }
        private void LoadData()
        {

            lstMeesage = csAllMethod.LoadMessage(null, 9).Where(p => p.PollId == PollDetail.Id).ToList();

            LoadAnswerPoll(lstMeesage);
            IChartArea.DataContext = valueList;
            IChartLine.DataContext = valueList;
            IChartColumnV.DataContext = valueList;
            IChartColumnH.DataContext = valueList;
        }
        private void LoadAnswerPoll(List<csManageMessage> allMessage)
        {
            // Option holds entries separated by ';', each written as "value,label". Example:
            // "1,Yes;2,No;" gives the pieces "1,Yes", "2,No" and a trailing empty piece that the
            // check below skips. A piece with no comma would make Column[1] throw.
            string[] option = PollDetail.Option.Split(';');
            foreach (string colum in option)
            {
                if (colum != "")
                {
                    string[] Column = colum.Split(',');
                    // Counts only messages whose SendResult is true and whose Message text equals
                    // the value part exactly. The label part becomes the chart category.
                    valueList.Add(new KeyValuePair<string, int>(Column[1], allMessage.Where(p => p.SendResult == true && p.Message == Column[0].ToString()).Count()));
                }
            }
            // Every message whose SendResult is false lands in this single last bucket, whatever
            // its text. Messages with SendResult null are counted nowhere.
            valueList.Add(new KeyValuePair<string, int>("پاسخ های اشتباه", allMessage.Where(p => p.SendResult == false).Count()));
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }
        private void hide()
        {

            // The null checks let this run even if a chart field has not been assigned yet.
            if (IChartColumnV != null)
                IChartColumnV.Visibility = Visibility.Collapsed;
            if (IChartArea != null)
                IChartArea.Visibility = Visibility.Collapsed;
            if (IChartLine != null)
                IChartLine.Visibility = Visibility.Collapsed;
            if (IChartColumnH != null)
                IChartColumnH.Visibility = Visibility.Collapsed;
        }
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            hide();
            // Index 0 shows vertical columns, 1 horizontal columns, 2 the area chart and 3 the
            // line chart. Any other index (such as -1) leaves all four hidden after the call to
            // hide().
            switch (cmbMode.SelectedIndex)
            {
                case 0:
                    if (IChartColumnV != null)
                        IChartColumnV.Visibility = Visibility.Visible;
                    break;
                case 1:
                    if (IChartColumnH != null)
                        IChartColumnH.Visibility = Visibility.Visible;
                    break;
                case 2:
                    if (IChartArea != null)
                        IChartArea.Visibility = Visibility.Visible;
                    break;
                case 3:
                    if (IChartLine != null)
                        IChartLine.Visibility = Visibility.Visible;
                    break;

            }
        }
    }

}
