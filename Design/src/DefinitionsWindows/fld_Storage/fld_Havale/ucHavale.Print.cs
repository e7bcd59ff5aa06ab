using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    public partial class ucHavale
    {
        /// <summary>
        /// Prints the receipt just saved (havaleID) with the report file named by the Tag of the
        /// print button (sender), the way the receipt view prints one: the header carries what the
        /// screen shows, the lines are the saved rows with their serials.
        /// </summary>
        private void PrintHavale(int havaleID, object sender)
        {
            try
            {
                Button b = sender as Button;
                if (b == null || b.Tag == null)
                    return;
                csHeaderReport header = new csHeaderReport
                {
                    NameGozaresh = ReferID == 34 ? "حواله ورود" : "حواله خروج",
                    Tozihat = txtDesc.Text,
                    Tozihat2 = Sodur,
                    ShomareDarkhast = txtNunber.Text,
                    TarikheSanad = dtpDate.SelectedDateTime,
                    CustomerName = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family
                };
                csHavalePrint.Print(b.Tag.ToString(), header, ucCustomer.CustomerCode.Customer_ID, lstHavale);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
    }
}
