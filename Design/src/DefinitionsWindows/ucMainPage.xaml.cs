/*
 * Lets the user build a dashboard of gadget cells in three grids, and restores that layout for
 * each user from the MainPageSettings table. grdLeft grows by rows and grdBottom grows by columns,
 * with each new cell preceded by a GridSplitter; grdCenter holds a single cell. Every cell is a
 * Button whose content is a placeholder image or a chosen gadget, either placed directly or
 * wrapped in a ScrollViewer. Pressing a placeholder or double-clicking a gadget opens winAllGadget
 * and puts its Gadget in the cell. The layout is loaded right after InitializeComponent and saved
 * when the control unloads, and FindUserControll turns saved names back into controls.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using DataBase;
using SharedDLL;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_payAndReciveChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductstatisticsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_Productprofit;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_VisitorsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductprofitChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProduceChart;
using Design.DefinitionsWindows.fld_Gadget;


#endregion

namespace Design.DefinitionsWindows
{
    public partial class ucMainPage
    {
        public ucMainPage()
        {
            InitializeComponent();
            // LoadPosition must follow InitializeComponent, because it replaces the children of
            // grdLeft, grdBottom and grdCenter and resizes a column and a row of grdMain, all of
            // which come from the XAML.
            LoadPosition();
        }


        #region Event

        /// <summary>
        /// Appends one cell below grdLeft's existing cells: an Auto row holding a horizontal
        /// splitter, then a star-sized row (the RowDefinition default) holding a placeholder
        /// button. Starting from the single row that menuDeleteRow_Click leaves, Count goes from 1
        /// to 3, so the splitter lands in row 1 and the button in row 2.
        /// </summary>
        void menuAddRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RowDefinition For = new RowDefinition() { Height = GridLength.Auto };
                RowDefinition NewRow = new RowDefinition();
                grdLeft.RowDefinitions.Add(For);
                grdLeft.RowDefinitions.Add(NewRow);

                GridSplitter gridSplitter = new GridSplitter
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(1)
                };

                Image imgNewGadget = new Image() { Height = 60 };
                imgNewGadget.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));

                Button btnNewGadget = new Button() { Background = null, Content = imgNewGadget };
                // Both handlers go on every cell: the press handler acts on placeholders and the
                // double-click handler acts on gadgets, so a cell can be filled and later swapped.
                btnNewGadget.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                btnNewGadget.MouseDoubleClick += btnFirstRow_MouseDoubleClick;


                // The indexes are computed after both rows were added, so Count - 2 is the new
                // Auto row and Count - 1 is the new star row.
                Grid.SetRow(gridSplitter, grdLeft.RowDefinitions.Count - 2);
                Grid.SetRow(btnNewGadget, grdLeft.RowDefinitions.Count - 1);

                // The splitter needs its own Auto row between cells, because it resizes the rows
                // on either side of it.
                grdLeft.Children.Add(gridSplitter);

                // The image moves into a ScrollViewer that becomes the button content, so a
                // placeholder is a Button holding a ScrollViewer holding an Image; the press
                // handler tests for exactly this shape.
                ScrollViewer scrollViewer = new ScrollViewer();
                scrollViewer.Content = btnNewGadget.Content;
                btnNewGadget.Content = scrollViewer;
                scrollViewer.CanContentScroll = true;
                grdLeft.Children.Add(btnNewGadget);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Resets grdLeft to one star row with a single placeholder at row 0, discarding every cell
        /// and splitter, including gadgets from the XAML or from LoadPosition. The next
        /// SavePosition then records just that placeholder, with an empty name and order 0.
        /// </summary>
        void menuDeleteRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                grdLeft.Children.Clear();
                grdLeft.RowDefinitions.Clear();
                grdLeft.RowDefinitions.Add(new RowDefinition());

                Image imgNewGadget = new Image() { Height = 60 };
                imgNewGadget.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));

                Button btnNewGadget = new Button() { Background = null, Content = imgNewGadget };
                btnNewGadget.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                btnNewGadget.MouseDoubleClick += btnFirstRow_MouseDoubleClick;
                
                ScrollViewer scrollViewer = new ScrollViewer();
                scrollViewer.Content = btnNewGadget.Content;
                btnNewGadget.Content = scrollViewer;
                scrollViewer.CanContentScroll = true;

                grdLeft.Children.Add(btnNewGadget);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Column counterpart of menuAddRow_Click for grdBottom: it adds an Auto column for a
        /// vertical splitter, then a star column for the new placeholder, placed at Count - 2 and
        /// Count - 1. From one column, the splitter goes to column 1 and the button to column 2.
        /// </summary>
        void menuAddCol_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ColumnDefinition For = new ColumnDefinition() { Width = GridLength.Auto };
                ColumnDefinition NewRow = new ColumnDefinition();
                grdBottom.ColumnDefinitions.Add(For);
                grdBottom.ColumnDefinitions.Add(NewRow);
             
                GridSplitter gridSplitter = new GridSplitter
                {
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(1)
                };

                Image imgNewGadget = new Image() { Height = 60 };
                imgNewGadget.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));

                Button btnNewGadget = new Button() { Background = null, Content = imgNewGadget };
                btnNewGadget.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                btnNewGadget.MouseDoubleClick += btnFirstRow_MouseDoubleClick;

                Grid.SetColumn(gridSplitter, grdBottom.ColumnDefinitions.Count - 2);
                Grid.SetColumn(btnNewGadget, grdBottom.ColumnDefinitions.Count - 1);

                grdBottom.Children.Add(gridSplitter);

                ScrollViewer scrollViewer = new ScrollViewer();
                scrollViewer.Content = btnNewGadget.Content;
                btnNewGadget.Content = scrollViewer;
                scrollViewer.CanContentScroll = true;
                grdBottom.Children.Add(btnNewGadget);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Column counterpart of menuDeleteRow_Click: it leaves grdBottom with one star column and
        /// one placeholder in column 0.
        /// </summary>
        void menuDeleteCol_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                grdBottom.Children.Clear();
                grdBottom.ColumnDefinitions.Clear();
                grdBottom.ColumnDefinitions.Add(new ColumnDefinition());

                Image imgNewGadget = new Image() { Height = 60 };
                imgNewGadget.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));

                Button btnNewGadget = new Button() { Background = null, Content = imgNewGadget };
                btnNewGadget.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                btnNewGadget.MouseDoubleClick += btnFirstRow_MouseDoubleClick;

                ScrollViewer scrollViewer = new ScrollViewer();
                scrollViewer.Content = btnNewGadget.Content;
                btnNewGadget.Content = scrollViewer;
                scrollViewer.CanContentScroll = true;

                grdBottom.Children.Add(btnNewGadget);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Lets a filled cell be swapped. It goes on only when the button holds a UserControl,
        /// either directly or inside a ScrollViewer; placeholder images are left to the press
        /// handler.
        /// </summary>
        void btnFirstRow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Button row = sender as Button;
                bool isharg = false;
                if (row.Content is ScrollViewer && row.Content != null && (row.Content as ScrollViewer).Content is UserControl && (row.Content as ScrollViewer).Content != null)
                    isharg = true;
                else if (row.Content is UserControl && row.Content is UserControl)
                    isharg = true;

                if (isharg)
                {

                    var w = new winAllGadget();
                    w.ShowDialog();
                    // If the dialog closes with a null Gadget, the current content stays.
                    // Otherwise the chosen gadget replaces the ScrollViewer and sits directly in
                    // the button, which is why SavePosition accepts both shapes.
                    if (w.Gadget != null)
                    {
                        (sender as Button).Content = null;
                        (sender as Button).Content = w.Gadget;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the gadget picker on a single press, and only for an empty cell: one whose Content
        /// is an Image, or a ScrollViewer holding an Image.
        /// </summary>
        void btnFirstRow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // When a gadget sits directly in the button, the ScrollViewer cast gives null and
                // the empty catch below ends the handler, so such cells are left to the
                // double-click handler.
                if ((sender as Button).Content is Image || ((sender as Button).Content as ScrollViewer).Content is Image)
                {
                    var w = new winAllGadget();
                    w.ShowDialog();

                    if (w.Gadget != null)
                    {
                        (sender as Button).Content = null;
                        (sender as Button).Content = w.Gadget;
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the current user's stored layout. It first deletes and submits every
        /// MainPageSetting row whose User_ID equals ClassDataBaseAsan7.USID, then passes one
        /// setting per cell to ClassSettings.SaveMainPageSetting, and ends with a final
        /// SubmitChanges.
        /// </summary>
        void SavePosition()
        {
            try
            {
                List<MainPageSetting> delete = ClassDataBaseAsan7.asan_dbAsan7.MainPageSettings.Where(w => w.User_ID == ClassDataBaseAsan7.USID).ToList();
                if (delete != null && delete.Count > 0)
                {
                    ClassDataBaseAsan7.asan_dbAsan7.MainPageSettings.DeleteAllOnSubmit(delete);
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }

                // Only Button children count as cells; the GridSplitters sharing the grid are
                // skipped by the type test.
                foreach (var Left in grdLeft.Children)
                {
                    if (Left is Button)
                    {
                        var strname = "";
                        var order = 0;
                        // The name comes from a gadget sitting directly in the button or inside a
                        // ScrollViewer. Any other content, such as the placeholder image, leaves
                        // strname empty, and FindUserControll maps an empty name back to a
                        // placeholder.
                        if ((Left as Button).Content is UserControl)
                            strname = ((Left as Button).Content as UserControl).Name;
                        if ((Left as Button).Content is ScrollViewer)
                        {
                            if (((Left as Button).Content as ScrollViewer).Content is UserControl)
                                strname = (((Left as Button).Content as ScrollViewer).Content as UserControl).Name;
                        }
                        // The order is the grid row. That gives values such as 1, 3, 5 after a
                        // load, or 0, 2, 4 after a reset followed by additions; LoadPosition only
                        // sorts by it, so the gaps do no harm.
                        order = Grid.GetRow(Left as Button);
                        // Sizes are rounded with Math.Round, which rounds midpoints to even, so
                        // 120.5 becomes 120. LoadPosition later uses the first left cell's width
                        // for column 2 of grdMain.
                        new ClassSettings().SaveMainPageSetting("left", Math.Round((Left as Button).ActualHeight), Math.Round((Left as Button).ActualWidth), strname, order, true);
                    }
                }
                foreach (var Bottom in grdBottom.Children)
                {
                    if (Bottom is Button)
                    {
                        var strname = "";
                        int order = 0;
                        if ((Bottom as Button).Content is UserControl)
                            strname = ((Bottom as Button).Content as UserControl).Name;
                        if ((Bottom as Button).Content is ScrollViewer)
                        {

                            if (((Bottom as Button).Content as ScrollViewer).Content is UserControl)
                                strname = (((Bottom as Button).Content as ScrollViewer).Content as UserControl).Name;
                        }
                        // Bottom cells are ordered by column index, with the same splitter and
                        // cell pairing as the left rows.
                        order = Grid.GetColumn(Bottom as Button);
                        // The tags "left", "bottom" and "center" must match the strings
                        // LoadPosition filters on. The height of the first bottom cell later sets
                        // row 3 of grdMain.
                        new ClassSettings().SaveMainPageSetting("bottom", Math.Round((Bottom as Button).ActualHeight), Math.Round((Bottom as Button).ActualHeight), strname, order, true);
                    }
                }
                // The center grid is read as one cell, and its first child is taken to be that
                // cell's Button.
                Button btnCenter = grdCenter.Children[0] as Button;
                string strCenter = "";
                if (btnCenter.Content is UserControl)
                    strCenter = (btnCenter.Content as UserControl).Name;
                if (btnCenter.Content is ScrollViewer)
                {
                    if ((btnCenter.Content as ScrollViewer).Content is UserControl)
                        strCenter = ((btnCenter.Content as ScrollViewer).Content as UserControl).Name;
                }
                // The center cell is always stored with order 0, and LoadPosition reads only the
                // first center setting it finds.
                new ClassSettings().SaveMainPageSetting("center", Math.Round(btnCenter.ActualHeight), Math.Round(btnCenter.ActualHeight), strCenter, 0, true);

                // This final submit runs after all three sections have been handed to
                // SaveMainPageSetting.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Rebuilds the layout from the current user's MainPageSetting rows. With no rows the XAML
        /// layout stays as it is. Each of the three sections is rebuilt only when at least one row
        /// carries its tag, so a user with only left settings keeps the XAML bottom and center.
        /// </summary>
        void LoadPosition()
        {
            try
            {
                List<MainPageSetting> Setting = ClassDataBaseAsan7.asan_dbAsan7.MainPageSettings.Where(w => w.User_ID == ClassDataBaseAsan7.USID).ToList();
                if (Setting.Count > 0)
                {
                    // Sorting by OrderPosition restores the saved sequence. The saved numbers are
                    // not reused, because cells are placed by their position in this loop.
                    List<MainPageSetting> left = Setting.Where(w => w.Position == "left").OrderBy(o => o.OrderPosition).ToList();
                    if (left.Count > 0)
                    {
                        grdLeft.Children.Clear();
                        grdLeft.RowDefinitions.Clear();
                        // The left panel width comes from the first left row only, and a null
                        // Width gives 0. For example, a saved Width of 300 makes column 2 of
                        // grdMain 300 pixels wide.
                        grdMain.ColumnDefinitions[2].Width = new GridLength(left.First().Width ?? 0);
                        foreach (var item in left)
                        {
                            RowDefinition For = new RowDefinition() { Height = GridLength.Auto };
                            // Unlike in menuAddRow_Click, the restored cell row is Auto, so each
                            // restored cell sizes to its content.
                            RowDefinition NewRow = new RowDefinition() { Height = GridLength.Auto };

                            grdLeft.RowDefinitions.Add(For);
                            grdLeft.RowDefinitions.Add(NewRow);
                           
                            GridSplitter gridSplitter = new GridSplitter
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                BorderBrush = Brushes.Black,
                                BorderThickness = new Thickness(1)
                            };

                            // FindUserControll creates a new instance for the saved name, and the
                            // result is then wrapped in a ScrollViewer just like a fresh
                            // placeholder.
                            Button btn = new Button() { Background = null, Content = FindUserControll(item.ContentUC) };
                            btn.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                            btn.MouseDoubleClick += btnFirstRow_MouseDoubleClick;

                            // Item k, counting from 0, gets its splitter in row 2k and its button
                            // in row 2k+1; three items fill rows 0 to 5.
                            Grid.SetRow(gridSplitter, grdLeft.RowDefinitions.Count - 2);
                            Grid.SetRow(btn, grdLeft.RowDefinitions.Count - 1);
                            grdLeft.Children.Add(gridSplitter);

                            ScrollViewer scrollViewer = new ScrollViewer();
                            scrollViewer.Content = btn.Content;
                            btn.Content = scrollViewer;
                            scrollViewer.CanContentScroll = true;
                            grdLeft.Children.Add(btn);
                        }
                    }
                    List<MainPageSetting> bottom =  Setting.Where(w => w.Position == "bottom").OrderBy(o => o.OrderPosition).ToList();
                    if (bottom.Count > 0)
                    {
                        grdBottom.Children.Clear();
                        grdBottom.ColumnDefinitions.Clear();
                        // The bottom panel height comes from the first bottom row's Height, or 0
                        // when that is null, and is applied to row 3 of grdMain.
                        grdMain.RowDefinitions[3].Height = new GridLength(bottom.First().Height??0);
                        foreach (var item in bottom)
                        {
                            ColumnDefinition For = new ColumnDefinition() { Width = GridLength.Auto };
                            ColumnDefinition NewRow = new ColumnDefinition() { Width = GridLength.Auto };

                            grdBottom.ColumnDefinitions.Add(For);
                            grdBottom.ColumnDefinitions.Add(NewRow);
                           
                            GridSplitter gridSplitter = new GridSplitter
                            {
                                VerticalAlignment = VerticalAlignment.Stretch,
                                HorizontalAlignment = HorizontalAlignment.Center,
                                BorderBrush = Brushes.Black,
                                BorderThickness = new Thickness(1)
                            };

                            Button btn = new Button() { Background = null, Content = FindUserControll(item.ContentUC) };
                            btn.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                            btn.MouseDoubleClick += btnFirstRow_MouseDoubleClick;

                            // These columns follow the same pairing as the left rows: splitter in
                            // column 2k, cell in column 2k+1.
                            Grid.SetColumn(gridSplitter, grdBottom.ColumnDefinitions.Count - 2);
                            Grid.SetColumn(btn, grdBottom.ColumnDefinitions.Count - 1);

                            grdBottom.Children.Add(gridSplitter);

                            ScrollViewer scrollViewer = new ScrollViewer();
                            scrollViewer.Content = btn.Content;
                            btn.Content = scrollViewer;
                            scrollViewer.CanContentScroll = true;
                            grdBottom.Children.Add(btn);

                        }
                    }
                    // Only the first center row is used, and any further center rows are ignored.
                    var Center = Setting.Where(w => w.Position == "center").FirstOrDefault();
                    if (Center != null)
                    {
                        // Clearing first keeps grdCenter to the single cell that SavePosition
                        // expects at Children[0].
                        grdCenter.Children.Clear();

                        Button btn = new Button() { Background = null, Content = FindUserControll(Center.ContentUC) };
                        btn.PreviewMouseLeftButtonDown += btnFirstRow_MouseLeftButtonDown;
                        btn.MouseDoubleClick += btnFirstRow_MouseDoubleClick;

                        ScrollViewer scrollViewer = new ScrollViewer();
                        scrollViewer.Content = btn.Content;
                        btn.Content = scrollViewer;
                        scrollViewer.CanContentScroll = true;
                        grdCenter.Children.Add(btn);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps a saved UserControl Name back to a fresh control, so each case label must equal the
        /// Name that SavePosition read from that control. Some names share one type and differ only
        /// by the constructor argument, 1 or 2. An empty name gives a placeholder image 60 high,
        /// and an unknown name gives a placeholder image with no set height.
        /// </summary>
        object FindUserControll(string UCName)
        {
            object ReturnUc = null;
            try
            {
                switch (UCName)
                {
                    case "ucUcReportSaleBuyChart":
                        ReturnUc = new UcReportSaleBuyChart();
                        break;
                    case "ucUcPayAndReciveChart":
                        ReturnUc = new UcPayAndReciveChart();
                        break;
                    case "ucUcProductStatisticChart":
                        ReturnUc = new UcProductStatisticChart();
                        break;
                    case "ucUcProductProfitChart":
                        ReturnUc = new UcProductprofitChart();
                        break;
                    case "ucUcVisitorsChart":
                        ReturnUc = new UcVisitorsChart();
                        break;
                    case "ucUcRemainBankAndCash":
                        ReturnUc = new UcRemainBankAndCash();
                        break;
                    case "ucUcFactorsProfit":
                        ReturnUc = new UcFactorsProfit();
                        break;
                    case "ucUcProduceAndConsumeChart":
                        ReturnUc = new UcProduceAndConsumChart();
                        break;
                    case "ucMostBeneficiaryProducts1":
                        ReturnUc = new ucMostBeneficiaryProducts(1);
                        break;
                    case "ucMostBeneficiaryProducts2":
                        ReturnUc = new ucMostBeneficiaryProducts(2);
                        break;
                    case "ucKholaseAmareKol":
                        ReturnUc = new ucKholaseAmareKol();
                        break;
                    case "ucTopSellingsChart1":
                        ReturnUc = new ucTopSellingsChart(1);
                        break;
                    case "ucTopSellingsChart2":
                        ReturnUc = new ucTopSellingsChart(2);
                        break;
                    case "ucMostBeneficiaryProductsChart1":
                        ReturnUc = new ucMostBeneficiaryProductsChart(1);
                        break;
                    case "ucMostBeneficiaryProductsChart2":
                        ReturnUc = new ucMostBeneficiaryProductsChart(2);
                        break;
                    case "":
                        Image imgNewGadget = new Image() { Height = 60 };
                        imgNewGadget.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));
                        ReturnUc = imgNewGadget;
                        break;
                    default:
                        Image img = new Image();
                        img.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png"));
                        ReturnUc = img;
                        break;
                }
                
            }
            catch (Exception ex)
            {
                // If a constructor throws, the exception is handed to ClassExceptions.exeption and
                // null is returned, so the new cell's ScrollViewer ends up with no content.
                ClassExceptions.exeption(ex, "");
            }
            return ReturnUc;

        }

        #endregion

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saving on Unloaded stores the layout each time this control is unloaded, replacing
            // the user's previous rows every time.
            SavePosition();
        }
    }
}
