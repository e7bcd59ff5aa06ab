/*
 * Paging bar for a report grid: it holds the record count, the current page and the page size as
 * dependency properties, and a change to any of the three runs ConfigureValoresInternos, which
 * recomputes the page count, matches the page-size combo box and enables or greys the navigation
 * buttons. The user handlers (first, previous, next and last buttons, a typed page number
 * confirmed with Enter, a chosen page size) change PageIndex or PageSize and then run
 * ChangedIndexCommand so the owner can reload its rows. A non-numeric item in the size list makes
 * the page size equal the record count, so one page holds every record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace SharedDLL.fld_Control
{
    /// <summary>
    /// Interaction logic for GridPaging.xaml (the paging bar under the report grids; the same
    /// control as Standard's GridPaging, here for the parts that sit below Standard)
    /// </summary>
    public partial class GridPaging : UserControl
    {
        #region "Variables | DependenciesProperty"
        public static readonly DependencyProperty TotalCountProperty;  // Quantidade de registros da consulta.
        /// <summary>
        /// Registers all four properties before any instance exists; the three int properties start
        /// at 0, and WPF calls their change callbacks only when a value really differs, so setting
        /// the same value again recomputes nothing.
        /// </summary>
        static GridPaging()
        {
            // Quantidade de registros da consulta.
            UIPropertyMetadata dpmdtTotalCount = new UIPropertyMetadata(0, PropertyTotalCountChanged);
            TotalCountProperty = DependencyProperty.Register("TotalCount", typeof(int), typeof(GridPaging), dpmdtTotalCount);

            UIPropertyMetadata dpmdtPageIndex = new UIPropertyMetadata(0, PropertyPageIndexChanged);
            PageIndexProperty = DependencyProperty.Register("PageIndex", typeof(int), typeof(GridPaging), dpmdtPageIndex);

            UIPropertyMetadata dpmdtPageSize = new UIPropertyMetadata(0, PropertyPageSizeChanged);
            PageSizeProperty = DependencyProperty.Register("PageSize", typeof(int), typeof(GridPaging), dpmdtPageSize);

            ChangedIndexCommandProperty = DependencyProperty.Register("ChangedIndexCommand", typeof(ICommand), typeof(GridPaging), new UIPropertyMetadata(null));
        }

        public int TotalCount  // Quantidade de registros da consulta.
        {
            get { return (int)GetValue(TotalCountProperty); }
            set { SetValue(TotalCountProperty, value); }
        }

        public static readonly DependencyProperty PageIndexProperty;  // Pegar a pagina atual.
        public int PageIndex  // Pegar a pagina atual.
        {
            get { return (int)GetValue(PageIndexProperty); }
            set { SetValue(PageIndexProperty, value); }
        }

        public static readonly DependencyProperty PageSizeProperty;  // Pegar ou salvar a quantidade de registros por pagina
        public int PageSize  // Pegar ou salvar a quantidade de registros por pagina
        {
            get { return (int)GetValue(PageSizeProperty); }
            set { SetValue(PageSizeProperty, value); }
        }
        #endregion
        public GridPaging()
        {
            this.InitializeComponent();
            // TotalCount = 0 equals the registered default and raises no callback; PageIndex = 1
            // does, which fills the page box and runs the first ConfigureValoresInternos.
            TotalCount = 0;
            PageIndex = 1;
            // Starts on the second item of the size list.
            this.cbPageSize.SelectedIndex = 1;
            this.IsControlVisible = true;
            // Both flags start false, so all four navigation buttons begin disabled with their
            // greyed images.
            this.HasNextPage = false;
            this.HasPreviousPage = false;
        }

        public static readonly DependencyProperty ChangedIndexCommandProperty;
        public ICommand ChangedIndexCommand
        {
            get { return (ICommand)GetValue(ChangedIndexCommandProperty); }// Comando que é excutado quando o index é alterado.
            set { SetValue(ChangedIndexCommandProperty, value); }
        }
       
        /// <summary>
        /// The pager's "today" box: when ticked, the report limits its query to today's records.
        /// </summary>
        public bool IsToday
        {
            // An unset (null) check state counts as not ticked.
            get { return chkToday.IsChecked == true; }
        }

        public bool IsControlVisible
        {
            get { return this.Visibility == System.Windows.Visibility.Visible; }
            // False collapses the control, so it also gives up its layout space instead of leaving
            // a blank strip.
            set { this.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
        }

        public int TotalPages
        {
            get 
            {
                // Ceiling division: with TotalCount 45 and PageSize 20, 45/20 gives 2, and 2*20=40
                // is below 45, so 3 pages; with 40 records it stays 2. A PageSize of 0 or less
                // reports 1 page, while 0 records with a positive size report 0 pages.
                if (PageSize > 0)
                {
                    int total = this.TotalCount / this.PageSize;
                    total = (total * this.PageSize) < this.TotalCount ? total + 1 : total;
                    return total;
                }
                else
                    return 1;
            }
        }//Retorna o numero de paginas de acordo com o total de registros e quantidade por pagina

        public bool HasPreviousPage
        {
            get { return this.btnFirst.IsEnabled; }
            internal set
            {
                // First and Previous are always enabled or disabled together, then both get a
                // fresh greyed or normal icon from the Media assembly; only the Previous icon gets
                // the fixed height of 10.
                this.btnFirst.IsEnabled = this.btnPrevious.IsEnabled = value;
                if (!btnFirst.IsEnabled)
                {
                    Image imgbtnPrevious = new Image();
                    Image imgbtnFirst = new Image();
                    imgbtnPrevious.Height = 10;
                    imgbtnPrevious.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/prevDis.png"));
                    imgbtnFirst.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/firstDis.png"));
                    btnPrevious.Content = imgbtnPrevious;
                    btnFirst.Content = imgbtnFirst;
                }
                else
                {
                    Image imgbtnPrevious = new Image();
                    Image imgbtnFirst = new Image();
                    imgbtnPrevious.Height = 10;
                    imgbtnPrevious.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/prev.png"));
                    imgbtnFirst.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/first.png"));
                    btnPrevious.Content = imgbtnPrevious;
                    btnFirst.Content = imgbtnFirst;
                }
            } // Set para rececber se existe pagina anterior
        }

        public bool HasNextPage
        {
            // The getter reads only Last, which the setter keeps in step with Next.
            get { return this.btnLast.IsEnabled; }
            internal set
            {
                this.btnLast.IsEnabled = this.btnNext.IsEnabled = value;
                if (!btnLast.IsEnabled)
                {
                    Image imgbtnNext = new Image();
                    Image imgbtnLast = new Image();
                    imgbtnNext.Height = 10;
                    imgbtnNext.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/nextdDis.png"));
                    imgbtnLast.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/lastDis.png"));
                    btnNext.Content = imgbtnNext;
                    btnLast.Content = imgbtnLast;
                }
                else
                {
                    Image imgbtnNext = new Image();
                    Image imgbtnLast = new Image();
                    imgbtnNext.Height = 10; 
                    imgbtnNext.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/nextd.png"));
                    imgbtnLast.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/last.png"));
                    btnNext.Content = imgbtnNext;
                    btnLast.Content = imgbtnLast;
                }
                    
            } // Set para receber se existe próxima pagina
        }

        public void ResetPageIndex()
        {
            // Recomputes the bar only if the index was not already 1, and does not run
            // ChangedIndexCommand.
            this.PageIndex = 1; // Reseta o Index (para ser usado quando a consulta for recarregada).
        }

        private static void ConfigureValoresInternos(GridPaging gp)
        {
            gp.lTotalPagina.Content = gp.TotalPages; //nUmero total de paginas

            // Walks the size items in order and selects the first one that is either non-numeric
            // or equal to PageSize; e.g. items 10, 20, 50 with PageSize 20 select 20. If no item
            // qualifies, the current selection stays.
            foreach (ComboBoxItem cbi in gp.cbPageSize.Items)
            {
                int Number;
                bool isNumeric = int.TryParse(cbi.Content.ToString(), out Number);

                if (isNumeric)
                {
                    int CBIValue = Convert.ToInt32(cbi.Content);

                    if (CBIValue == gp.PageSize)
                    {
                        gp.cbPageSize.SelectedItem = cbi;
                        break;
                    }
                }
                else
                {
                    gp.cbPageSize.SelectedItem = cbi;
                    break;
                }
            }

            // PageSize is then read back from the selected item. A changed PageSize re-enters this
            // method through PropertyPageSizeChanged and sends the bar to page 1 before this call
            // finishes.
            var ctrl = (ComboBoxItem)gp.cbPageSize.SelectedItem;
            int n;
            bool isNum = int.TryParse(ctrl.Content.ToString(), out n);
            if (isNum)
            {
                gp.PageSize = Convert.ToInt32(ctrl.Content);
            }
            else
            {
                gp.PageSize = gp.TotalCount;
            }

            // The button strip shows only when the records overflow one page; 45 records with a
            // size of 50 collapse it.
            gp.ButtonGrid.Visibility = (gp.TotalCount > gp.PageSize) ? Visibility.Visible : Visibility.Collapsed;

            // These come after PageSize has settled, so TotalPages uses the final size.
            gp.HasPreviousPage = gp.PageIndex > 1;

            gp.HasNextPage = gp.TotalPages > gp.PageIndex;
        }

        private void ExecuteCommandChangeIndex()
        {
            // With no command bound nothing runs; when one is bound it gets a null parameter, and
            // the new page and size are held on PageIndex and PageSize.
            if (this.ChangedIndexCommand != null)
            {
                this.ChangedIndexCommand.Execute(null);
            }
        }
        #region "DependenciesProperty.Event"
        private static void PropertyPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridPaging gp = (GridPaging)d;
            // The recompute runs with the old index first; resetting to 1 then recomputes again
            // only if the index was not already 1, so a new page size always lands on the first
            // page.
            ConfigureValoresInternos(gp);
            gp.PageIndex = 1;
        }

        private static void PropertyPageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridPaging gp = (GridPaging)d;
            int ip = (int)e.NewValue;

            // Writes the new index into the editable page box, replacing whatever the user had
            // typed there.
            gp.lPagina.Text = ip.ToString();

            ConfigureValoresInternos(gp);
        }

        private static void PropertyTotalCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridPaging gp = (GridPaging)d;
            // Shows the raw record count, then recomputes the pages for it.
            gp.lTotal.Content = e.NewValue;
            ConfigureValoresInternos(gp);
        }
        #endregion
        #region "Events"
        void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IList list = e.AddedItems;

            // Only the newly added item counts; a pure deselection with no added item is ignored.
            if (list != null && list.Count > 0)
            {
                object selectedItem = ((ComboBoxItem)list[0]).Content;               

                int Number;
                bool isNumeric = int.TryParse(selectedItem.ToString(), out Number);

                // A numeric choice always sets PageSize, which resets to page 1, but reloads only
                // when there are records; the non-numeric choice with 0 records changes nothing at
                // all.
                if (isNumeric)
                {
                    this.PageSize = Convert.ToInt32(selectedItem);
                    if (TotalCount > 0)
                    {
                        this.ExecuteCommandChangeIndex();
                    }
                }
                else
                {
                    if (TotalCount > 0)
                    {
                        this.PageSize = this.TotalCount;
                        this.ExecuteCommandChangeIndex();
                    }
                }
            }

        }
        private void BtnNextClick(object sender, RoutedEventArgs e)
        {
            // Moves forward only while below the last page, so clicks at the end neither change
            // the index nor reload.
            if (this.PageIndex < this.TotalPages)
            {
                this.PageIndex ++;
                this.ExecuteCommandChangeIndex();
            }
        }
        private void lPagina_KeyUp(object sender, KeyEventArgs e)
        {
            if (lPagina.Text != "")
            {
                if (e.Key == Key.Return)
                {
                    int FinalIndex;
                    // Enter jumps only to a whole number from 1 to TotalPages; with 3 pages,
                    // typing 5 leaves the index and the typed text as they are, and no reload
                    // runs.
                    if (Int32.TryParse(lPagina.Text, out FinalIndex) && FinalIndex >= 1 && FinalIndex <= this.TotalPages)
                    {
                        this.PageIndex = FinalIndex;
                        this.ExecuteCommandChangeIndex();
                    }
                }
            }
        }
        private void BtnLastClick(object sender, RoutedEventArgs e)
        {
            // Runs the command even when the bar is already on the last page.
            int lastpage = this.TotalPages;
            this.PageIndex = lastpage;
            this.ExecuteCommandChangeIndex();
        }
        private void BtnPreviousClick(object sender, RoutedEventArgs e)
        {
            // On page 1 the click does nothing.
            if (this.PageIndex > 1)
            {
                this.PageIndex --;
                this.ExecuteCommandChangeIndex();
            }
        }
        private void BtnFirstClick(object sender, RoutedEventArgs e)
        {
            // Runs the command even when the bar is already on page 1.
            this.PageIndex = 1;
            this.ExecuteCommandChangeIndex();
        }
        #endregion

        private void lPagina_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk that Convert.ToInt32 cannot read, such as a letter or a lone
                // minus sign, is marked handled and never reaches the page box; digits pass
                // through.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
