/*
 * Builds a one-line product name in txbAttrProductName from the commodity name box and the
 * attribute grid, joining each part with a space. Errors go to the shared exception handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Attribute;


namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        private void AddAttrProductName()
        {
            try
            {
                // Clearing first stops repeated calls from stacking names.
                txbAttrProductName.Text = "";

                if (txtNameCommodity.Text.Trim() != "")
                    txbAttrProductName.Text += txtNameCommodity.Text + " ";

                // An attribute counts as set when its flag is true, its number is nonzero or a
                // choice is selected; others add nothing.
                var IsExistAttr =
                    (grdAttribute.ItemsSource as List<csProductAttribute>).Where(
                        w => w.boolvalue || w.intValue != 0 || w.SelectValue != null).ToList();
                foreach (var VARIABLE in IsExistAttr)
                {
                    // A selected choice wins over the flag and the number.
                    if (VARIABLE.SelectValue != null)
                        txbAttrProductName.Text += VARIABLE.SelectValue.Content.ToString() + " ";
                    else
                    {
                        if (VARIABLE.boolvalue)
                            txbAttrProductName.Text += VARIABLE.Title + " ";
                        else if (VARIABLE.intValue != 0)
                            txbAttrProductName.Text += VARIABLE.Title + " " + VARIABLE.intValue.ToString("0.##") + " ";
                    }
                }
                // Every part ends in a space, so one trailing space is trimmed; empty text is left
                // alone.
                if (txbAttrProductName.Text.EndsWith(" "))
                    txbAttrProductName.Text = txbAttrProductName.Text.Substring(0,
                        txbAttrProductName.Text.Length - 1);
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }
    }
}
