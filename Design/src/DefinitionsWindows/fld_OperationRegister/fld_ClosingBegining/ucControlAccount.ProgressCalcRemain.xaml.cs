/*
 * Updates two progress bars from any thread through the UI dispatcher, and works out a customer's
 * remaining balance as the last running total from a card-detail stored procedure.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using SharedDLL;
using DataBase;
using System.Data;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// Interaction logic for ucControlAccount.xaml
    /// </summary>
    public partial class ucControlAccount : UserControl
    {
        private void UpdateProgress(string message)
        {
            // Invoke runs synchronously on the UI thread, so the calling worker waits until the
            // bar and text are updated.
            this.prg1.Dispatcher.Invoke(() =>
            {
                prg1.Value += 5;
                txtPrg.Text = message;
            });
        }
        private void UpdateProduct_Progress(string message)
        {
            this.prg1.Dispatcher.Invoke(() =>
            {
                // Wraps the bar around: with Maximum 10, a call at 10 resets to 0, then adds 1.
                if (prgProduct.Value >= prgProduct.Maximum)
                    prgProduct.Value = 0;

                prgProduct.Value += 1;
                txtPrgProduct.Text = message;
            });
        }
        decimal calc_remain(int? customerID, int? costCenter,long? CustomerCoding)
        {
            try
            {
                // Sorting by RowNum descending makes FirstOrDefault take the final row's running
                // total.
                var res = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexDetail(1, customerID, CustomerCoding, null, null, null, null, null, costCenter, 1, 1000000, null)
                    .OrderByDescending(p => p.RowNum)
                    .Select(p => p.RemainRunningTotal).FirstOrDefault();

                // No rows or a null total gives 0.
                return res ?? 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Reached only after a logged exception, so a failure also returns 0.
            return 0;
        }
    }
}
