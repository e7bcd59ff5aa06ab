/*
 * Shows one checkbox for each column of a given GridView column collection, lets the user choose
 * which headers to keep, and reports the choice back through public fields. The constructor builds
 * the checkboxes. Each check change, and the Loaded event, rebuilds a preview DataGrid with one
 * empty column per ticked box, updates the count label, and colours the alert red above 10 columns
 * or green otherwise. OK reads that colour, and only when it is green does it close the window,
 * copy the preview headers into NameHeader and set Flag to true.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Stimulsoft.Base;
using System.Windows.Media;

namespace Report.FolderReportUserControls
{
    public partial class ChoosenTitle : Window
    {

        #region Refrence In Here

        /// <summary>
        /// True only after OK is pressed while the alert is green; Cancel and a rejected OK leave
        /// it false.
        /// </summary>
        public bool Flag = false;

        /// <summary>
        /// Receives the ticked headers in checkbox order when OK succeeds, appended to whatever it
        /// already holds.
        /// </summary>
        public List<string> NameHeader = new List<string>();

        /// <summary>
        /// Holds the same collection object the constructor receives; the empty collection created
        /// here is replaced there.
        /// </summary>
        private GridViewColumnCollection choosen = new GridViewColumnCollection();

        #endregion

        #region Constructor In Here

        public ChoosenTitle(GridViewColumnCollection _choosen)
        {
            InitializeComponent();
            choosen = _choosen;
            // Counts only columns that get a checkbox, so columns A, a skipped one, then B produce
            // checkBox0 and checkBox1.
            int i = 0;
            foreach (GridViewColumn gvc in _choosen)
            {
                // Columns with any of these three headers get no checkbox, so they can never reach
                // NameHeader. Header is read with ToString, so every column needs a non-null
                // header.
                if (gvc.Header.ToString() == "عکس" || gvc.Header.ToString() == "تحت تکفل" || gvc.Header.ToString() == "معرف/ضامن")
                    continue;
                CheckBox cb = new CheckBox();
                // Set before the handlers are attached, so no Checked event fires while the panel
                // is being built; the Loaded handler does the first rebuild.
                cb.IsChecked = true;
                cb.Width = 100;
                cb.Margin = new Thickness(10, 10, 10, 10);
                cb.Content = gvc.Header.ToString();
                cb.Checked += new RoutedEventHandler(checkbox_Checked);
                cb.Unchecked += new RoutedEventHandler(checkbox_Unchecked);
                WrapPanelChoosenTitile.Children.Add(cb);
                cb.Name = "checkBox" + i;
                i++;
            }
        }

        #endregion

        #region Event In Here

        /// <summary>
        /// Sets the alert from the initial count, and the Checked and Unchecked handlers keep it
        /// current. OK depends on that colour.
        /// </summary>
        private void ChoosenTitle1_Loaded(object sender, RoutedEventArgs e)
        {
            // ایت قسمت هشدار را میبیند بعد از آنکه تیک همه را روشن نمود
            // The grid has no columns yet, so the Checked handler's rebuild fills it and sets the
            // label and the alert.
            checkbox_Checked(sender, e);
        }

        private void checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Rebuilds the grid the same way as the Checked handler: it empties the grid and
            // refills it from the current checkbox states in panel order, so the column count
            // always equals the number of ticked boxes.
            DataGridChoosen.Columns.Clear();
            foreach (var item in WrapPanelChoosenTitile.Children)
            {
                if ((item as CheckBox).IsChecked == true)
                {
                    DataGridTextColumn col = new DataGridTextColumn();
                    col.Header = (item as CheckBox).Content;
                    DataGridChoosen.Columns.Add(col);
                }
            }
            LabelChooseFirst.Content = " انتخاب (" + DataGridChoosen.Columns.Count.ToString() + ")";

            // Example: 11 ticked boxes give red, and 10 give green.
            if (DataGridChoosen.Columns.Count > 10)
            {
                TextBlockAlert.Text = "تعداد عنوان ها بیشتر از 10 ستون می باشد";
                TextBlockAlert.Background = System.Windows.Media.Brushes.Red;
            }
            else
            {
                TextBlockAlert.Text = "تعداد عنوان ها مورد تایید است";
                TextBlockAlert.Background = System.Windows.Media.Brushes.Green;
            }

        }

        private void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            DataGridChoosen.Columns.Clear();
            foreach (var item in WrapPanelChoosenTitile.Children)
            {
                if ((item as CheckBox).IsChecked == true)
                {
                    DataGridTextColumn col = new DataGridTextColumn();
                    col.Header = (item as CheckBox).Content;
                    DataGridChoosen.Columns.Add(col);
                }
            }
            LabelChooseFirst.Content = " انتخاب (" + DataGridChoosen.Columns.Count.ToString() + ")";

            // بر اساس تعداد ستون های انتخاب شده پیام هشدار نمایش داده شود
            if (DataGridChoosen.Columns.Count > 10)
            {
                TextBlockAlert.Text = "تعداد عنوان ها بیشتر از 10 ستون می باشد";
                TextBlockAlert.Background = System.Windows.Media.Brushes.Red;
            }
            else
            {
                TextBlockAlert.Text = "تعداد عنوان ها مورد تایید است";
                TextBlockAlert.Background = System.Windows.Media.Brushes.Green;
            }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            Flag = false;
        }

        private void ButtonOkey_Click(object sender, RoutedEventArgs e)
        {
            // This colour is the only gate, so with 11 columns the window stays open until the
            // user unticks at least one box.
            if (TextBlockAlert.Background == System.Windows.Media.Brushes.Green)
            {
                this.Close();
                foreach (DataGridColumn col in DataGridChoosen.Columns)
                {
                    NameHeader.Add(col.Header.ToString());
                }
                Flag = true;
            }
            else
            {
                Flag = false;
            }
        }

        #endregion

    }
}
