using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// The add and edit buttons of the container form: the inputs go into a csContianer of this
    /// import (the edit button's one is the row chosen by double-click, ContinerId) and are saved
    /// with csCurrencyOrdersManagement.InsertContianer / EditContiner; then the grid is reloaded
    /// and the form cleared.
    /// </summary>
    public partial class Wincontainer
    {
        private void btnaddContiner_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtContainerNumber.Text))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterContainerNumber", "لطفا شماره کانتینر را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                csContianer contianer = ReadContainer();
                if (new csCurrencyOrdersManagement().InsertContianer(contianer, SelectedProductId()))
                {
                    GetContainers(importid);
                    EmptyAllElement();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEditContiner_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtContainerNumber.Text))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterContainerNumber", "لطفا شماره کانتینر را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                csContianer contianer = ReadContainer();
                contianer.ContainerId = ContinerId;
                if (new csCurrencyOrdersManagement().EditContiner(contianer, SelectedProductId()))
                {
                    // Back to add mode, as before the double-click.
                    btnEditContiner.Visibility = Visibility.Hidden;
                    btnaddContiner.Visibility = Visibility.Visible;
                    GetContainers(importid);
                    EmptyAllElement();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The form's inputs as a container of this import. Empty number boxes give null; the
        /// damage status is the chosen item's text ("دارد"/"ندارد"), none when nothing is chosen.
        /// </summary>
        private csContianer ReadContainer()
        {
            return new csContianer()
            {
                importId = importid,
                ContainerName = txtContainerNumber.Text.Trim(),
                ContainerSize = ParseInt(txtContainerSize.Text),
                Dilay = ParseInt(txtdelay.Text),
                PriceHurt = ParseDecimal(txtPriceHomer.Text),
                PriceDemurrage = ParseDecimal(txtPiceDemurrage.Text),
                StatusHurt = (cmbStatusHarmContainer.SelectedItem as ComboBoxItem)?.Content?.ToString(),
                DateComback = dtpComback.SelectedDate
            };
        }

        /// <summary>
        /// The chosen product's id (0 for the "all products" entry), null when none is chosen.
        /// </summary>
        private int? SelectedProductId()
        {
            csProductCurrency product = cmbProduct.SelectedItem as csProductCurrency;
            return product == null ? (int?)null : product.ProductId;
        }

        private static int? ParseInt(string text)
        {
            decimal? value = ParseDecimal(text);
            return value.HasValue ? (int?)Convert.ToInt32(value.Value) : null;
        }

        private static decimal? ParseDecimal(string text)
        {
            decimal value;
            if (!string.IsNullOrWhiteSpace(text) && decimal.TryParse(text.Replace(",", ""), out value))
                return value;
            return null;
        }
    }
}
