/*
 * Window that lists the given document rows in a grid, using the passed list directly as its items
 * source.
 */
using System.Collections.Generic;
using System.Windows;
using SharedDLL.DocumentEngine;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class winListBedehkaran : Window
    {
        public winListBedehkaran(List<RowDoc> rows)
        {
            InitializeComponent();
            grdBedBes.ItemsSource = rows;
        }
    }
}
