/*
 * Drives the produce-register grid: text search, colour-highlight filters, monitoring pop-ups,
 * Excel import, choosing a transfer (havale), filtering by store and repricing from last buy fees.
 * All handlers work on the shared Prdetail list of csProduceDetail rows, which is also the grid's
 * items source. Highlighting maps each row to its DataGridRow through the grid's
 * ItemContainerGenerator and sets its Background. Import and store filtering replace Prdetail and
 * rebind the grid, while repricing rewrites fees and amounts in place and then rebinds. Most
 * handlers pass exceptions to ClassExceptions.exeption; the import and repricing handlers have no
 * catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using Report.SQLReport.Controls.Customer;
using Report.SQLReport.Controls.Product;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using Design.GartevelMessageBox;
using Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using System.Windows.Media;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
  /// <summary>
  /// Interaction logic for ucProduceRegister.xaml
  /// </summary>
  public partial class ucProduceRegister
  {

    /// <summary>
    /// Highlights matching rows in yellow; every key-up first paints all rows white, so highlights
    /// from earlier text never add up.
    /// </summary>
    private void txtSearch_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
    {
      try
      {
        foreach (var item in Prdetail)
        {
          var container =
              grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
          container.Background = Brushes.White;
        }
        // An empty search box leaves every row white.
        if (txtSearch.Text != "")
        {
          // Code and name are joined before matching, so with code "A1" and name "BOLT" the search
          // "1B" matches across the join.
          var list = Prdetail.Where(w => (w.ProduceDetail_ProductAndCustomerCode + w.ProduceDetail_ProductAndCustomerName).ToUpper().Contains(txtSearch.Text)).ToList();
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.Yellow;
          }
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }

    }

    /// <summary>
    /// Toggles a red highlight on type 1 rows. When the flag is already set, or no type 1 rows
    /// exist, the else branch paints them white and clears the flag, so with no matches the flag
    /// always ends false.
    /// </summary>
    private void mnuOnlyConsumable_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // A row that also matches another filter takes the colour of whichever filter ran last,
        // and switching one filter off paints it white even if another is still on.
        var list = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType == 1).ToList();
        if (!IsOnlyConsumable && list.Count > 0)
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.Red;
          }
          IsOnlyConsumable = true;
        }
        else
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.White;
          }
          IsOnlyConsumable = false;
        }

      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    /// <summary>
    /// Same toggle pattern as the type 1 filter, but for type 3 rows in green, with
    /// IsOnlyManufacturing as its flag.
    /// </summary>
    private void mnuOnlyManufacturing_Click(object sender, RoutedEventArgs e)
    {
      try
      {

        var list = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType == 3).ToList();
        if (!IsOnlyManufacturing && list.Count > 0)
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.Green;
          }
          IsOnlyManufacturing = true;
        }
        else
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.White;
          }
          IsOnlyManufacturing = false;
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    /// <summary>
    /// Toggles gold on rows with a positive Bed total. The flag is set inside the loop, which only
    /// runs when the list is non-empty, so the effect is the same as setting it once after the
    /// loop.
    /// </summary>
    private void mnuOnlyDebtor_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        var list = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).ToList();
        if (!IsOnlyDebtor && list.Count > 0)
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.Gold;
            IsOnlyDebtor = true;
          }
        }
        else
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.White;
          }
          IsOnlyDebtor = false;
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    /// <summary>
    /// Same toggle as the Bed filter, for rows with a positive Bes total, in lemon chiffon, tracked
    /// by IsOnlyCreditor.
    /// </summary>
    private void mnuOnlyCreditor_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        var list = Prdetail.Where(w => w.ProduceDetail_TotalAmountBes > 0).ToList();
        if (!IsOnlyCreditor && list.Count > 0)
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.LemonChiffon;
            IsOnlyCreditor = true;
          }
        }
        else
        {
          foreach (var item in list)
          {
            var container =
                grdListProduceProduct.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            container.Background = Brushes.White;
          }
          IsOnlyCreditor = false;
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }


    //---------------------------------------------------------------------
    private void btnMonitoring_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // Rows with a non-zero ID and any type other than 2 open product monitoring; type 2 rows
        // go to customer monitoring in the branch below. Both open a modal 920×670 window that
        // takes this control's font.
        if (grdListProduceProduct.SelectedItem != null && (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID != 0 && (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != 2)
        {
          var ID = (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID;
          // ID is nullable; a null ID passes the != 0 test above and is passed on as 0.
          var monitorproduct = new UcMonitoringProduct(ID ?? 0);
          var window = new System.Windows.Window();
          window.Content = monitorproduct;
          window.FontFamily = FontFamily;
          window.FontSize = FontSize; window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
          window.Height = 670;
          window.Width = 920;
          window.ShowDialog();
        }
        else
          if (grdListProduceProduct.SelectedItem != null && (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID != 0 && (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType == 2)
        {
          // Customer monitoring receives the ID cast to int, a second argument of 0, and frmPass
          // from this control.
          var monitorCustomer = new UcMonitoringCustomer((int)(grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID, 0, frmPass);
          var window = new System.Windows.Window();
          window.Content = monitorCustomer;
          window.FontFamily = FontFamily;
          window.FontSize = FontSize; window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
          window.Height = 670; window.Width = 920;
          window.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }

    }


    /// <summary>
    /// Context-menu version of the product branch only; a selected type 2 row does nothing here.
    /// </summary>
    private void MenuMonitorProduct_Click_1(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {
        if (grdListProduceProduct.SelectedItem != null && (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID != 0 &&
            (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != 2)
        {
          var ID = (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerID;
          var monitorproduct = new UcMonitoringProduct(ID ?? 0);
          var window = new System.Windows.Window();
          window.Content = monitorproduct;
          window.FontFamily = FontFamily;
          window.FontSize = FontSize; window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
          window.Height = 670; window.Width = 920;
          window.ShowDialog();

        }

      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    //---------------------------------------------------------------------
    private void mnuImportExcel_Click(object sender, RoutedEventArgs e)
    {
      // The import control runs in a modal window, and its list is read back through
      // window.Content after the window closes.
      var window = new System.Windows.Window();
      window.Content = new ucProduceExcel();
      window.ShowDialog();

      // Answering no discards the import and keeps the current rows.
      if (csGartevelMessageBox.Show("آیا انتقال از اکسل انجام شود؟", "تایید",
                                 System.Windows.MessageBoxButton.YesNo,
                                    System.Windows.MessageBoxImage.Information) == System.Windows.MessageBoxResult.Yes)
      {
        // Prdetail is replaced outright by the import's list.
        Prdetail = (window.Content as ucProduceExcel).Prdetail;
        // Only the last imported row gets its visible flag set; an empty import skips this.
        if (Prdetail.Count > 0)
        { Prdetail[Prdetail.Count - 1].visible = System.Windows.Visibility.Visible; }

        grdListProduceProduct.ItemsSource = Prdetail;
        grdListProduceProduct.Items.Refresh();
      }

    }
    //---------------------------------------------------------------------
    private void btnHavale_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // ID of the first type 3 row, or the default if none exists, so the matching below needs
        // that row's product.
        var productid = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType == 3).Select(w => w.ProduceDetail_ProductAndCustomerID).FirstOrDefault();

        // Opens the store report modally; after it closes, idHavaleSelect holds the chosen
        // transfer, or 0 if none.
        var ucbuyfactor = new Design.DefinitionsWindows.fld_Reports.fld_Store.UcReportEnterExitProductStore(1, 34);
        var win = new System.Windows.Window();
        win.Content = ucbuyfactor;
        win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
        win.ShowInTaskbar = true; win.FontFamily = FontFamily;
        win.FontSize = FontSize;


        win.ShowDialog();



        if (ucbuyfactor.idHavaleSelect != 0)
        {


          // IDHavale keeps the chosen transfer even if the check below rejects it.
          IDHavale = ucbuyfactor.idHavaleSelect;

          var fac = LoadOperation.GetCountProduce(ucbuyfactor.idHavaleSelect);
          // The transfer is accepted only if it has a line for this product whose
          // HavaleDetail_HavaleID is null; otherwise a message is shown and the handler returns.
          if (fac.Any(w => w.HavaleDetail_ProductID == productid && w.HavaleDetail_HavaleID == null))
          { txtAdvancedConNum.Text = fac.Where(w => w.HavaleDetail_ProductID == productid).Sum(w => w.HavaleDetail_Count).Value.ToString("#.##");

            // Same recompute-and-focus sequence as the LostFocus handler below.
            setTextValu();
            txtAdvancedtitle.Focus();

            // After a transfer is loaded, the grid is locked against editing.
            grdListProduceProduct.IsReadOnly = true;


          }
          else
          {
            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "این حواله قبلا تولید شده است یا کالای تولیدی این فرمول در این حواله وجود ندارد"),
                             Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK,
                             System.Windows.MessageBoxImage.Information);
            return;
          }
        }
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    //---------------------------------------------------------------------
    private void btnToAnabrdari_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {
        // Walks up from TabItem to TabControl to Grid to UcAdvancedProduceReg. If the layout
        // differs, a cast yields null, and the NullReferenceException that follows goes to the
        // catch.
        var win = (((this.Parent as System.Windows.Controls.TabItem)
                         .Parent as TabControl).Parent as System.Windows.Controls.Grid).Parent as UcAdvancedProduceReg;
        // The parent receives the same list reference, not a copy, and then its hosting window is
        // closed.
        win.TemplistRows_of_oneFormul = Prdetail;
        (win.Parent as System.Windows.Window).Close();
      }
      catch (Exception ex)
      {

        ClassExceptions.exeption(ex, "");
      }
    }
    //---------------------------------------------------------------------
    private void cmbSelectStore_forFilter_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      try
      {
        // The filter runs only after a yes to this confirmation.
        if (csGartevelMessageBox.Show("فقط ردیف های مربوط به یک انبار باقی می ماند \n ادامه می دهید؟", "هشدار", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
        {
          // A selection at index 0 changes nothing.
          if (cmbSelectStore_forFilter.SelectedIndex != 0)
          {
            int storeID = (cmbSelectStore_forFilter.SelectedItem as Storage).Storage_ID;
            // The filter is destructive: rows of other stores are removed from Prdetail, and
            // hiding the combo box below makes this a one-time step.
            Prdetail = Prdetail.Where(p => p.ProduceDetail_StoreID == storeID).ToList();//generated correct list for this item
            // Clearing ItemsSource before reassigning forces the grid to rebind to the new list.
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = Prdetail;
            cmbSelectStore_forFilter.Visibility = System.Windows.Visibility.Collapsed;
          }

        }
      }
      catch (Exception ex)
      {

        ClassExceptions.exeption(ex, "");
      }
    }
    //---------------------------------------------------------------------
    private void txtAdvancedConNum_LostFocus(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {
        // Leaving the count box recomputes through setTextValu, then moves focus to the title box.
        setTextValu();
        txtAdvancedtitle.Focus();
      }
      catch (Exception ex)
      {
        ClassExceptions.exeption(ex, "");
      }
    }
    //---------------------------------------------------------------------
    private void menuConvertLastPrice_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      // The handler works on the objects currently bound to the grid, so the changes show in those
      // rows directly.
      var temp = grdListProduceProduct.ItemsSource as List<csProduceDetail>;
      //convert all product buy to last price of product
      using (var contex = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
      {
        // Only type 1 rows are repriced. Each first clears CantchangePrice, then looks up its
        // product among the non-recycled ones.
        foreach (var ProduceDetail in temp.Where(p => p.ProduceDetail_ProductAndCustomerType == 1))
        {
          ProduceDetail.CantchangePrice = false;
          var Product = contex.Products.Where(p => p.Product_ID == ProduceDetail.ProduceDetail_ProductAndCustomerID
                                   && (p.Product_Recycle == null || p.Product_Recycle == false)).FirstOrDefault();
          // The last buy fee is rounded to 0 or 2 places, depending on IsRondFee, and Bes becomes
          // count × fee. For example, a fee of 1234.567 with a count of 2 and IsRondFee false
          // gives a fee of 1234.57 and a Bes of 2469.14.
          if (Product != null && Product.Product_LastFeeBuy > 0 && Product.Product_LastFeeBuy != null)
          {
            ProduceDetail.ProduceDetail_Fee = IsRondFee ? Math.Round((decimal)Product.Product_LastFeeBuy, 0) : Math.Round((decimal)Product.Product_LastFeeBuy, 2);
            ProduceDetail.ProduceDetail_TotalAmountBes = (ProduceDetail.ProduceDetail_Count * (IsRondFee ? Math.Round((decimal)Product.Product_LastFeeBuy, 0) : Math.Round((decimal)Product.Product_LastFeeBuy, 2)));
          }
          else
          {

            // A row without a usable last fee keeps its old price and is flagged for the notice at
            // the end.
            ProduceDetail.CantchangePrice = true;
          }
        }
        // The material total is taken from the Bes amounts of all rows after the repricing above.
        var ToMaterialSumPricr = temp.Sum(p => p.ProduceDetail_TotalAmountBes);
        //for  moves convert  sum
        var ProduceDetailMoveList = temp.Where(p => p.ProduceDetail_ProductAndCustomerType == 3).ToList();
        // A single type 3 row takes the whole material sum as its Bed.
        if (ProduceDetailMoveList.Count() == 1){//only one row

          ProduceDetailMoveList.First().ProduceDetail_TotalAmountBed = ToMaterialSumPricr; //set all material sum to move line can be Sumof(*) buy it is better
          // This fee uses the same repriced sum as the Bed set just above. A count of 0 throws on
          // the decimal division.
          ProduceDetailMoveList.First().ProduceDetail_Fee = ToMaterialSumPricr / ProduceDetailMoveList.First().ProduceDetail_Count;
        }
        else{
          //convert line to sum
          var MoveSumBed = ProduceDetailMoveList.Sum(m => m.ProduceDetail_TotalAmountBed);
          // With several type 3 rows, the sum is split in proportion to their current Bed amounts.
          // With no type 3 rows the loop never runs, so a MoveSumBed of 0 is never divided by.
          var AssignedAmount = 0m;
          foreach (var ProduceMoveDetail in temp.Where(p => p.ProduceDetail_ProductAndCustomerType == 3)){
            var Amount = 0m;


            // The last type 3 row takes the remainder, so the split adds up to the material sum
            // exactly. For example, with a sum of 1000 and Beds of 1, 1 and 1, the first two get
            // 1000 × 0.3333333333333333333333333333 each and the last gets the rest.
            if (ProduceMoveDetail == temp.Where(p => p.ProduceDetail_ProductAndCustomerType == 3).Last()){
              Amount = ToMaterialSumPricr - AssignedAmount;
            }
            else{
              // Each other row's share is its Bed divided by the total Bed before any
              // reassignment, because MoveSumBed was taken before the loop.
              Amount = ToMaterialSumPricr * (ProduceMoveDetail.ProduceDetail_TotalAmountBed / MoveSumBed);
            }

            ProduceMoveDetail.ProduceDetail_TotalAmountBed = Amount;
            AssignedAmount += Amount;
            // The fee is derived back from the assigned amount; a count of 0 throws on the decimal
            // division.
            ProduceMoveDetail.ProduceDetail_Fee = Amount / ProduceMoveDetail.ProduceDetail_Count;
          }
        }

      }
      // Rebinding makes the grid show the in-place changes.
      grdListProduceProduct.ItemsSource = null;
      grdListProduceProduct.ItemsSource = temp;
      // If any row could not be repriced, a balloon notice is shown.
      if (temp.Any(p => p.CantchangePrice))
      {
        SharedDLL.GartevelMessageBox.csGartevelMessageBox.ShowBaloon("ردیف های قرمز رنگ بروز نشدند");
      }
    }
  }
}
