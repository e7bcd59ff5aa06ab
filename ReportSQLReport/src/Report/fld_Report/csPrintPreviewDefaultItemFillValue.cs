/*
 * Builds a cheque print object filled with fixed sample values: amount in digits and words, payee,
 * dates and description. It can serve as placeholder data for a cheque layout.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass;
using System;

namespace Report.fld_Report
{
    public class csPrintPreviewDefaultItemFillValue
    {

        public SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ DefaultValueFill()
        {

            SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ _lstpreview = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ();

            try
            {

                _lstpreview.AmountDigit = "12000000";

                _lstpreview.AmountString = "دوازده میلیون ریال معادل یک میلیون و دویست هزار تومان";

                _lstpreview.CustomerChequ = "حامل";

                _lstpreview.DateDigit = "1395/04/24";

                _lstpreview.DateString = "بیست و چهارم تیر سال یک هزار و سیصدو نود و پنج";

                _lstpreview.Description = "این چک فاقد قلم خوردگی می باشد";

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
            // The object is returned even if a setter throws, keeping whatever properties were
            // already assigned.
            return _lstpreview;
        }
    }
}
