/*
 * Names the operations the cheque code distinguishes; the members take implicit values 0 through
 * 10 in declaration order.
 */
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public enum ChequeOperation
    {
        Daryaf,
        pardakhtCustomer,
        pardakhtKhodeman,
        virayeshdaryaft,
        virayeshpardakhtcustomer,
        virayeshpardakhtowner,
        be_hesab_gozashtan,
        vosol_kardan,
        pass_kardan,
        bargasht_zadan,
        Naghd_Kardan,
    }
}
