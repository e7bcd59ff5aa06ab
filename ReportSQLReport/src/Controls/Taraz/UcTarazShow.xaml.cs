/*
 * Loads account rows for the current user, a level, an end date and a last document number, and
 * draws them into the grdTaraz grid. Search fetches the list, adds a grid row for each account
 * with a non-zero remaining debit or credit, then appends a profit-or-loss row that offsets the
 * gap between total debits and credits. Last comes a highlighted totals row. The constructor must
 * set the date and document filters before Search runs, and the offset row must be added before
 * the totals so they include it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using SharedDLL;
using Report.SQLReport.Classess;
using System.Windows.Media;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for UcTarazShow.xaml
    /// </summary>
    public partial class UcTarazShow :System.Windows.Controls.UserControl
    {
        public List<ClassTaraz> ReadyTaraz;
        int taraz_level = 0;
        DateTime? ToDate;
        int trazMode = 1;
        decimal? LastDocNumber = null;
        public UcTarazShow(int? _taraz_level, DateTime? _ToDate, int _trazMode = 1 ,decimal? _LastDocNumber = null)
        {
            LastDocNumber = _LastDocNumber;
            // The time is set to 23:59:59, so a date given at midnight becomes the last second of
            // that same day and every record on the end date falls inside the cut-off.
            if (_ToDate != null)
                ToDate = new DateTime(_ToDate.Value.Year, _ToDate.Value.Month, _ToDate.Value.Day, 23, 59, 59);
            else ToDate = _ToDate;
            trazMode = _trazMode;
            taraz_level = _taraz_level ?? 0;
            InitializeComponent();

            // This passes the original nullable level, not the field that was defaulted to 0.
            Search(_taraz_level);
        }

        private void Set_Row_Mojodi(List<ClassTaraz> tarazList, decimal ProductmojodiAmount)
        {
            // The sign picks the column: -500 gives credit 500 and debit 0, while 500 gives debit
            // 500 and credit 0.
            ClassTaraz addMojodi = new ClassTaraz()
            {
                KolTitle = "موجودی کالا در پایان دوره",
                BestankarRmain = ProductmojodiAmount < 0 ? Math.Abs(ProductmojodiAmount) : 0,
                BedehkarRemain = ProductmojodiAmount > 0 ? Math.Abs(ProductmojodiAmount) : 0,
                BestankarRmainString = ProductmojodiAmount < 0 ? Math.Abs(ProductmojodiAmount).ToString("#,#") : "0",
                BedehkarRemainString = ProductmojodiAmount > 0 ? Math.Abs(ProductmojodiAmount).ToString("#,#") : "0"

            };
            tarazList.Add(addMojodi);
            AddRow(addMojodi);
        }

        public void Search(int? _taraz_level)
        {
            try
            {
                // ReadyTaraz is replaced on each call and later also holds the appended offset
                // row.
                ReadyTaraz = new csFillTaraz().GetTarazAVG(SharedClassStatic.USID, _taraz_level, ToDate, LastDocNumber);

                // This removes the grid's current last row definition before any data rows are
                // added. If the grid has none, Last throws and the catch below handles it.
                grdTaraz.RowDefinitions.Remove(grdTaraz.RowDefinitions.Last());

                foreach (var item in ReadyTaraz)
                {
                    // Rows whose remains are both zero or null are hidden, but they stay in the
                    // list and still count in the totals.
                    if (item.BedehkarRemain > 0 || item.BestankarRmain > 0)
                        AddRow(item);
                }

                ///پیدا کردن  سود ویژه و یا زیان انباشته
                Add_Benefit(ReadyTaraz);

                Set_Row_Movazene(ReadyTaraz);


            }
            catch (Exception ex)
            {
                // Any failure while fetching or building goes here, and the grid keeps whatever
                // rows were already added.
                ClassExceptions.exeption(ex, "");
            }
        }



        private void Add_Benefit(List<ClassTaraz> tarazList)
        {
            var _BD = tarazList.Sum(w => w.BedehkarRemain);
            var _BS = tarazList.Sum(w => w.BestankarRmain);
            // For example, debits 1000 and credits 700 give _M = 300, so a credit row of 300 is
            // added and both totals become 1000.
            var _M = _BD - _BS;
            if (_M != 0)
            {
                ClassTaraz adtaraz = new ClassTaraz()
                {
                    KolTitle = _M > 0 ? "سود ویژه" : "زیان",
                    BestankarRmain = _M > 0 ? _M : 0,
                    BestankarRmainString = (_M > 0 ? _M : 0).Value.ToString("#,#"),
                    BedehkarRemain = _M < 0 ? _M * -1 : 0,
                    BedehkarRemainString = "(" + (_M < 0 ? _M * -1 : 0).Value.ToString("#,#") + ")"
                };
                // The row joins the list so that Set_Row_Movazene's sums include it and the two
                // totals come out equal.
                tarazList.Add(adtaraz);
                AddRow(adtaraz);
            }
        }

        private void Set_Row_Movazene(List<ClassTaraz> tarazList)
        {

            grdTaraz.RowDefinitions.Add(new RowDefinition() { Height = System.Windows.GridLength.Auto });
            var newRow = grdTaraz.RowDefinitions.Count - 1;
            CreateAndSetTextBlock("", grdTaraz, newRow, 4, false, true);
            CreateAndSetTextBlock("موازنه", grdTaraz, newRow, 3, false, true);
            // Null remains count as zero here. Columns 2 and 0 match the debit and credit columns
            // that AddRow uses.
            CreateAndSetTextBlock(tarazList.Sum(x => x.BedehkarRemain ?? 0).ToString("N0"), grdTaraz, newRow, 2, false, true);
            CreateAndSetTextBlock(tarazList.Sum(x => x.BestankarRmain ?? 0).ToString("N0"), grdTaraz, newRow, 0, false, true);
        }

        private void CreateAndSetTextBlock(string text, Grid grd, int row, int col, bool IsNotTrueAccount, bool movazeneh = false)
        {
            TextBlock tb = new TextBlock();
            tb.Text = text;
            tb.Margin = new Thickness(10);
            tb.TextAlignment = TextAlignment.Right;
            if (IsNotTrueAccount)
                tb.Foreground = new SolidColorBrush(Colors.Red);
            // The totals row has zero margin, a fixed 40 height and a green background.
            if (movazeneh)
            {
                tb.Background = new SolidColorBrush(Colors.LightGreen);
                tb.Margin = new Thickness(0);
                tb.Height = 40;
            }
            Grid.SetRow(tb, row);
            Grid.SetColumn(tb, col);
            grd.Children.Add(tb);
        }

        private void AddRow(ClassTaraz row)
        {
            // A new RowDefinition has star height, so the newest row takes up the leftover space.
            grdTaraz.RowDefinitions.Add(new RowDefinition());
            var newRow = grdTaraz.RowDefinitions.Count - 1;
            CreateAndSetTextBlock(row.Coding.ToString(), grdTaraz, newRow, 4, false);
            CreateAndSetTextBlock(row.KolTitle, grdTaraz, newRow, 3, false);
            CreateAndSetTextBlock(row.BedehkarRemainString, grdTaraz, newRow, 2, false);
            CreateAndSetTextBlock(row.BestankarRmainString, grdTaraz, newRow, 0, false);

            // The previous row is shrunk to Auto, so only the last row stays star-sized.
            grdTaraz.RowDefinitions[grdTaraz.RowDefinitions.Count - 2].Height = GridLength.Auto;

            // The span is widened after every row so btnSplit covers the whole grid.
            Grid.SetRowSpan(btnSplit, grdTaraz.RowDefinitions.Count + 1);
        }
    }
}
