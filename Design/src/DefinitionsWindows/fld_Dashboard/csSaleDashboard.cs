/*
 * Drives the sales tile on the dashboard. Clicking it cycles Small, Large, ExtraLarge and back to
 * Small, and each size shows the ucAmarSale sales entries differently. In Small the tile lists the
 * entries through its own ContentSource and template. In Large and ExtraLarge it hosts the
 * ucAmarSale control itself, which shows only non-zero entries in Large and all of them in
 * ExtraLarge. SizeChanged keeps the header text in step with the size.
 */
using DevExpress.Xpf.LayoutControl;
using Design.DefinitionsWindows.fld_Gadget;
using System;
using System.Linq;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Dashboard
{
    public class csSaleDashboard
    {
        public csSaleDashboard(Tile _tile)
        {
            myTile = _tile;
            ucSale = new ucAmarSale(myTile);
            myTile.ContentSource = ucSale.SalesInfo;
            myTile.SizeChanged += myTile_SizeChanged;
            myTile.Click += MyTile_Click;
        }
        public Tile myTile { get; private set; }
        ucAmarSale ucSale;
        private void myTile_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (myTile.Size == TileSize.Small)
            {
                myTile.Header = "وضعیت فروش";
            }
            else if (myTile.Size == TileSize.Large)
            {
                myTile.Header = "";
            }
            else if (myTile.Size == TileSize.ExtraLarge)
            {
                myTile.Header = "وضعیت فروش";
            }
        }
        /// <summary>
        /// Keeps the tile's template while ucSale is hosted, so that the ExtraLarge to Small step
        /// can restore it.
        /// </summary>
        object myTileContent;
        private void MyTile_Click(object sender, EventArgs e)
        {
            if (myTile.Size == TileSize.Small)
            {
                myTile.Size = TileSize.Large;
                myTileContent = myTile.ContentTemplate;
                // Both are cleared so that the tile displays the hosted control rather than the
                // templated list.
                myTile.ContentSource = null;
                myTile.ContentTemplate = null;
                if (ucSale == null)
                    ucSale = new ucAmarSale(myTile);

                ucSale.lbSales.ItemsSource = ucSale.SalesInfo.Where(p => p.Value != 0).ToList();
                myTile.Content = ucSale;
            }
            else if (myTile.Size == TileSize.Large)
            {
                myTile.Size = TileSize.ExtraLarge;
                ucSale.lbSales.ItemsSource = ucSale.SalesInfo;
            }
            else if (myTile.Size == TileSize.ExtraLarge)
            {
                myTile.Size = TileSize.Small;
                // Back in Small only non-zero entries are listed, whereas the constructor bound
                // the full list.
                myTile.ContentSource = ucSale.SalesInfo.Where(p => p.Value != 0).ToList();
                myTile.ContentTemplate = myTileContent as DataTemplate;
            }
        }
    }
}
