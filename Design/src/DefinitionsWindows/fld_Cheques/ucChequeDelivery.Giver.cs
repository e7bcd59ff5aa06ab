using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Cheque;

namespace Design.DefinitionsWindows.fld_Cheques
{
    public partial class ucChequeDelivery
    {
        /// <summary>
        /// The giver combo: lists in the grid the cheques the chosen user holds now
        /// (Check_UserOwner, the holder the save moves to the receiver), leaving out recycled
        /// ones; the "choose" placeholder (Tag 0) empties the grid. The save calls it again with
        /// null arguments to reload after a delivery.
        /// </summary>
        private void cmbTahvilDahande_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                int userId = int.Parse((cmbTahvilDahande.SelectedItem as ComboBoxItem).Tag.ToString());
                List<Check> held = new List<Check>();
                if (userId != 0)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        held = db.Checks.Where(c => c.Check_UserOwner == userId && (c.Check_Recycle == false || c.Check_Recycle == null)).ToList();
                    }
                }
                lstCheckGrid = loadItem.LoadSelectChequ(held);
                rowlast = 0;
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lstCheckGrid;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
