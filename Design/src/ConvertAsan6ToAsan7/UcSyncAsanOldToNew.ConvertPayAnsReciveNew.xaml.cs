/*
 * Delegates one conversion step to csRecivePayConvert, passing this control, the lists the class
 * holds and a progress bar, and sends any exception to the shared handler.
 */
using System;
using Design.ConvertAsan6ToAsan7.ConvertClass;
using SharedDLL;
using SharedDLL.fld_Control;

namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    ///     Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew:IUcSyncAsanOldToNew
    {
        void ConvertPayAnsReciveNew(UcProgressbar pb)
        {
            try
            {
                var converPay = new csRecivePayConvert();
                // A new converter is made on each call and gets this instance as well as the
                // lists.
                converPay.ConvertPayAnsReciveNew(this, lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname, lstCustomerAsan7, pb);

            }
            catch (Exception ex)
            {
                // The exception is caught here and handed on with an empty message, so it never
                // reaches the caller.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
