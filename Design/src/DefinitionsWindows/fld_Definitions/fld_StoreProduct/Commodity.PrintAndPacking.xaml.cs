/*
 * Part of the Commodity control: it handles the producer combo box, the photo list, printing,
 * packing options and picking a product from a search window. Choosing the last producer entry
 * opens a dialog to add a producer, then reloads the list and selects the new entry. The print
 * split button is filled with report buttons, and each one prints the attribute grid's set values
 * under the report named in its Tag. The product search writes the chosen product into the search
 * button and, depending on ControlLastLevel, into lblCode.
 */
using AccountingDataContext;
using DataBase;
using DevExpress.Xpf.Grid;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Microsoft.Win32;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Product;
using Stimulsoft.Report;
using Stimulsoft.Report.Print;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Transactions;
using System.Windows.Threading;
using System.Windows.Media;
using winSearchProduct = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        private void cmbProduce_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //اضافه کردن  تولید کننده
                if (this.cmbProduce.SelectedIndex == this.cmbProduce.Items.Count - 1)
                {
                    // The last item is the add entry. Moving off it first means that entry stays
                    // unselected when the dialog is cancelled.
                    this.cmbProduce.SelectedIndex = 0;
                    winAddProductProduce AddnewProduce = new winAddProductProduce(lstProduce);
                    AddnewProduce.ShowDialog();
                    // Reloading first lets the new producer be found. It is matched by parsing
                    // each item's Tag as an int and comparing it with idProduce, where 0 means
                    // nothing was added.
                    LoadcmbProduce();
                    if (AddnewProduce.idProduce != 0)
                        this.cmbProduce.SelectedItem = (from w in (cmbProduce.ItemsSource as List<ComboBoxItem>) where int.Parse(w.Tag.ToString()) == AddnewProduce.idProduce select w).FirstOrDefault();
                    else
                        this.cmbProduce.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void cmbModel_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        private void cmbDesign_PreviewKeyDown(object sender, KeyEventArgs e)
        {
       }
        private void cmbProduce_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }
        private void btnDeleteImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both the list and the preview image are cleared, and DeleteAllImage records this
                // for other members of the class.
                this.PhotosListBox.Items.Clear();
                imgCommodity.Source = null;
                DeleteAllImage = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        private void btnEditCommodityNext_Click_1(object sender, RoutedEventArgs e)
        {
            EditProduct(true);
        }
        private void cmbParentCodeCommodity_DropDownOpened_1(object sender, EventArgs e)
        {
            ucProductParent.txtSearchAll.Focus();
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // WPF can raise Loaded more than once, so the panel is emptied before the report
                // buttons are added again. Otherwise the buttons would be duplicated.
                this.stpPrint.Children.Clear();
                List<csReportFilePrint> printlst = new csReportFilePrint().GetPrintFile(this.atf, "", 0);
                foreach (csReportFilePrint item in printlst)
                {
                    this.stpPrint.Children.Add(item.pButton);
                }
                // Each report button is wired to the report print handler, which prints the report
                // named by that button.
                foreach (var item in this.stpPrint.Children)
                {
                    (item as Button).Click += ucReportSaleBuyAggregate_Click;

                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints the first report in the
                // drop-down. Nothing happens when no report buttons were loaded. The handler never
                // reads its event args, so passing null is harmless.
                if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuyAggregate_Click(btn, null);
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
        private void ucReportSaleBuyAggregate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csProduct_FixedAttribute> productattiributelist = new List<csProduct_FixedAttribute>();
                // A row counts when its bool is true, its int is nonzero, or it has a selected
                // value. For example, a row with only boolvalue true adds an entry carrying just
                // ProductName, because title and value are filled only from SelectValue.
                var item = (from w in (this.grdAttribute.ItemsSource as List<csProductAttribute>) where ((w.boolvalue == true || w.intValue != 0) || w.SelectValue != null) select w).ToList();
                foreach (var k in item)
                {
                    csProduct_FixedAttribute produtattribute = new csProduct_FixedAttribute();
                    if (k.SelectValue != null)
                    {
                        produtattribute.AttributeValue = k.SelectValue.Content.ToString() + " ";
                        produtattribute.AttributeTitle = k.Title.ToString() + " ";
                    }
                    produtattribute.ProductName = txtNameCommodity.Text;
                    productattiributelist.Add(produtattribute);
                }
                // The clicked button's Tag names the report to print. A sender that is not a
                // Button, or a null Tag, throws and ends up in the catch block.
                string m = (sender as Button).Tag.ToString();
                new csPrintPrepare().PrintFixedAttribute(m, SharedClassStatic.USID, productattiributelist);
                new csSaveLog().SaveLog(870, 0);
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
        private void radTileViewMain_TilesStateChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Marking the event handled keeps the tile state change from bubbling further up the
            // element tree.
            e.Handled = true;
        }
        private void chkProductPacking_Checked(object sender, RoutedEventArgs e)
        {
            this.stpProductPacking.IsEnabled = true;
            // When productid is 0, enabling packing also selects rdbProductPacking by default.
            // Existing products keep their stored choice.
            if (productid == 0)
            {
                rdbProductPacking.IsChecked =true;
            }
        }
        private void chkProductPacking_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking disables the packing panel and clears both packing radio buttons, so no
            // packing mode stays selected.
            this.stpProductPacking.IsEnabled =false;
            rdbProductPacking.IsChecked =false ;
            rdbPaking3Units.IsChecked =false ;
        }
        private void btnSearchProduct_Click(object sender, RoutedEventArgs e)
        {
            winSearchProduct Search = new winSearchProduct(0, false, 0, true, true,true,false);
            Search.FontFamily = this.FontFamily;
            Search.FontSize = this.FontSize;
            Search.btnNewProduct.Visibility = Visibility.Collapsed;
            Search.Topmost = true;
            Search.ShowInTaskbar = true;
            Search.ShowDialog();

            // Only a returned product with a positive Product_ID counts as a selection. Anything
            // else falls to the reset branch.
            if (Search.selectProduct != null && Search.selectProduct.Product_ID > 0)
            {
                btnSearchProduct.Content = Search.selectProduct?.Product_Name+"  "+ Search.selectProduct.Product_Code;
                btnSearchProduct.Tag = Search.selectProduct?.Product_ID;
                // A null Product_Code is passed as 0. The label and the auto flag are updated only
                // when ControlLastLevel returns false.
                if (!ControlLastLevel(Search.selectProduct.Product_Code ?? 0, sender))
                {
                    // Setting null first makes the Content change even when the same code is
                    // assigned again.
                    lblCode.Content = null;
                    lblCode.Content = Search.selectProduct.Product_Code;
                    // Turning chkAuto off and then on makes its Checked handling run again, even
                    // if it was already checked.
                    chkAuto.IsChecked = false;
                    chkAuto.IsChecked = true;
                }
            }
            else
            {
                btnSearchProduct.Content = "انتخاب کنید";
                // A Tag of 0 marks that no product is selected, which matches the Product_ID > 0
                // test above.
                btnSearchProduct.Tag = 0;
                lblCode.Content = null;
                chkAuto.IsChecked = false;
                chkAuto.IsChecked = true;
            }
        }
    }
}
