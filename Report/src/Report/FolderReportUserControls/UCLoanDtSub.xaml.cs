/*
 * Shows the PayRollPayLoans records belonging to one loan id in a grid. The constructor stores the
 * owning window and the loan id. The Loaded handler queries the rows whose PAYLOAN_LOAN_ID equals
 * that id and binds them. LoadingRow then paints the rows in alternating colours, and any
 * exception from loading or painting goes to ClassExceptions.exeption.
 */
using DataBase;
using System;
using System.Data;
using SharedDLL;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;



using System.Windows.Media.Animation;
using System.Linq;


namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for UCLoanDtSub.xaml
    /// </summary>
    public partial class UCLoanDtSub : UserControl
    {
        WinLoanDetail wi;
        int loaid = 0;
        public UCLoanDtSub(WinLoanDetail _wi, int _loaid)
        {
            wi = _wi;
            // Kept for the Loaded handler, which runs after construction and filters the loan
            // records by this id.
            loaid = _loaid;
            InitializeComponent();
        }

        private void dtgLoanList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                using (var dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // ToList runs the query once, so the grid binds to a fixed list rather than a
                    // live query; an id with no records gives an empty grid.
                    var sacglist = ClassDataBaseAsan7.asan_dbAsan7.PayRollPayLoans.Where(w => w.PAYLOAN_LOAN_ID == loaid).ToList();
                    dtgLoandtSub.ItemsSource = sacglist;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void dtgLoandtSub_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                DataGridRow dr = new DataGridRow();
                dr = e.Row;
                // GetIndex is zero-based and is shifted to one-based, so the first row (index 0 →
                // 1, odd) is white and the second (index 1 → 2) is light sky blue.
                int index = e.Row.GetIndex();
                index = index + 1;

                if (index % 2 == 0)
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightSkyBlue);

                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
