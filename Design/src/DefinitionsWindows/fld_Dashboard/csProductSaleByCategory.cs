/*
 * Wraps a dashboard tile that shows a ucTopSellings ranking, sorted by amount when sort is 1 and
 * by count otherwise. The constructor adds the ranking to row 1 of the tile's Grid content and
 * builds the header from sort and type. ShowSetting opens a product picker. If a product is
 * chosen, it passes the product's code and the chosen day count into the ranking and refreshes it
 * by calling Dt_Tick directly. Clicks toggle the tile between Large and ExtraLarge.
 */
using System;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using Design.DefinitionsWindows.fld_Gadget;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_Dashboard
{
    public class csProductSaleByCategory
    {
        Tile MyTile;
        csProduct SelectedCategory;
        ucTopSellings topsell;

        public void ShowSetting()
        {
            winSelectProduct ws = new winSelectProduct();
            ws.ShowDialog();
            // The ranking is changed only when a product was selected; otherwise the current
            // settings stay.
            SelectedCategory = ws.selectProduct.SelectedProduct;

            if (SelectedCategory != null)
            {
                topsell.ProductCode = SelectedCategory.Product_Code;
                topsell.type = ws.GetHowManyDays();
                topsell.Dt_Tick(null, null);
            }
        }
        public csProductSaleByCategory(Tile t, int sort,int type)
        {
            MyTile = t;
            MyTile.Click += MyTile_Click;

            // SelectedCategory is still null at this point, so the ranking starts with a null
            // product code.
            topsell = new ucTopSellings(sort,type,SelectedCategory?.Product_Code);
            topsell.Name = t.Name;
            topsell.SetValue(Grid.RowProperty, 1);
            (MyTile.Content as Grid).Children.Add(topsell);
            if (sort==1)
                MyTile.Header = "برترین های فروش کالا(مبلغ)";
            else
                MyTile.Header = "برترین های فروش کالا(تعداد)";

            // For example, type 7 appends 7 and a fixed suffix to the header; zero or a negative
            // value leaves the header without a day count.
            if (type>0)
                MyTile.Header = string.Concat(MyTile.Header, type, "روز گذشته");
        }

    

        #region Event Method
        private void MyTile_Click(object sender, EventArgs e)
        {
            if (MyTile.Size == TileSize.Large)
            {
                MyTile.Size = TileSize.ExtraLarge;

            }
            else if (MyTile.Size == TileSize.ExtraLarge)
            {
                MyTile.Size = TileSize.Large;
            }

        }
        #endregion
    }
}
