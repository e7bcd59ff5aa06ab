/*
 * Runs a dashboard tile that changes size on each click and changes what it shows to match. The
 * constructor creates one ucAmareCheq for the tile, binds the tile's ContentSource to that
 * control's ChequesInfo and hooks the size and click events. Going from Small to Large, the click
 * handler saves the tile's ContentTemplate in myTileContent and hosts the whole control. Going
 * from Large to ExtraLarge it lists every entry. Going from ExtraLarge back to Small it restores
 * the saved template with only the non-zero entries. SizeChanged updates the header after each
 * change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Design.DefinitionsWindows.fld_Gadget;
using DevExpress.Xpf.LayoutControl;

namespace Design.DefinitionsWindows.fld_Dashboard
{
    public class csChequeDashboard
    {
        /// <summary>
        /// Holds the tile's ContentTemplate while the tile is enlarged, so the Small view can get
        /// its template back. Only the ExtraLarge-to-Small branch reads it.
        /// </summary>
        object myTileContent;
        public Tile myTile { get; private set; }
        ucAmareCheq ucCheq;
        public csChequeDashboard(Tile _tile)
        {
            myTile = _tile;
            ucCheq = new ucAmareCheq(myTile);
            myTile.ContentSource = ucCheq.ChequesInfo;
            myTile.SizeChanged += myTile_SizeChanged;
            myTile.Click += MyTile_Click;

        }

        /// <summary>
        /// Runs after every size change, including the ones MyTile_Click makes. Large clears the
        /// header, Small and ExtraLarge set the same fixed text, and any other size leaves the
        /// header as it was.
        /// </summary>
        void myTile_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (myTile.Size == TileSize.Small)
            {
                myTile.Header = "وضعیت چک ها";
            }
            else if (myTile.Size == TileSize.Large)
            {
                myTile.Header = "";
            }
            else if (myTile.Size == TileSize.ExtraLarge)
            {
                myTile.Header = "وضعیت چک ها";
            }


        }
        void MyTile_Click(object sender, EventArgs e)
        {
            if (myTile.Size == TileSize.Small)
            {
                myTile.Size = TileSize.Large;
                // The ExtraLarge branch casts this value back to DataTemplate, and a value of any
                // other type would turn into null there.
                myTileContent = myTile.ContentTemplate;

                // Both are cleared so the tile's Content can host the user control itself instead
                // of items drawn by the template.
                myTile.ContentSource = null;
                myTile.ContentTemplate = null;
                if (ucCheq == null)
                    ucCheq = new ucAmareCheq(myTile);

                
                // Large size lists only entries whose Value is non-zero; the next click to
                // ExtraLarge switches to the full ChequesInfo.
                ucCheq.lbCheques.ItemsSource = ucCheq.ChequesInfo.Where(
                        p => p.Value != 0).ToList();

                myTile.Content = ucCheq;

            }
            else if (myTile.Size == TileSize.Large)
            {
                myTile.Size = TileSize.ExtraLarge;
                ucCheq.lbCheques.ItemsSource = ucCheq.ChequesInfo;

            }
            else if (myTile.Size == TileSize.ExtraLarge)
            {
                myTile.Size = TileSize.Small;
                myTile.ContentSource = ucCheq.ChequesInfo.Where(
                      p => p.Value != 0).ToList();
                myTile.ContentTemplate = myTileContent as DataTemplate;

            }
        }
    }

}
