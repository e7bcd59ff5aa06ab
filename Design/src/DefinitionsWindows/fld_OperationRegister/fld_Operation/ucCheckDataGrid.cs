using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Controls;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// The cheque list of one ucCheck tab. searchFrm loads the cheques that match the filter text
    /// ucCheck builds (its @0..@11 placeholders are the twelve dates, in the order ucCheck passes
    /// them) and, for a tab other than All (refer 0), only the cheques of that tab's status;
    /// deleted (recycled) cheques are left out, as elsewhere in the program.
    /// </summary>
    public class ucCheckDataGrid : UserControl
    {
        public DataGrid grdCheck { get; private set; }
        public List<Check> lstCheck { get; private set; }

        public ucCheckDataGrid()
        {
            grdCheck = new DataGrid { IsReadOnly = true, AutoGenerateColumns = true };
            lstCheck = new List<Check>();
            Content = grdCheck;
        }

        public void searchFrm(string Filter, int ReferID,
            DateTime ReciveStart, DateTime ReciveEnd, DateTime CalenderStart, DateTime CalenderEnd,
            DateTime PayStart, DateTime PayEnd, DateTime ReturnStart, DateTime ReturnEnd,
            DateTime PassStart, DateTime PassEnd, DateTime VosolStart, DateTime VosolEnd)
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    IQueryable<Check> query = db.Checks.Where(w => w.Check_Recycle == false || w.Check_Recycle == null);
                    if (ReferID != 0)
                        query = query.Where(w => w.Check_ReferID == ReferID);
                    if (!string.IsNullOrWhiteSpace(Filter))
                        query = query.Where(Filter, ReciveStart, ReciveEnd, CalenderStart, CalenderEnd,
                            PayStart, PayEnd, ReturnStart, ReturnEnd, PassStart, PassEnd, VosolStart, VosolEnd);
                    lstCheck = query.ToList();
                }
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lstCheck;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
