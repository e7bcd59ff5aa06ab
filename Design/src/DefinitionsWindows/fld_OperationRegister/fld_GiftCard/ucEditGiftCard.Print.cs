using System;
using System.Windows.Controls;
using AccountingDataContext;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_GiftCards;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    public partial class UcEditGiftCard
    {
        /// <summary>
        /// Prints the card opened on this form, as stored, with the template of the given print
        /// button (its Tag holds the template file name); the holder is the person chosen on the
        /// form.
        /// </summary>
        private void Printing(Button btn, object p)
        {
            try
            {
                if (btn == null || btn.Tag == null)
                    return;
                GiftCard stored = new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardManagement().GetGiftCard(GiftCardID);
                if (stored == null)
                    return;
                cs_SaveGiftCard card = new cs_SaveGiftCard()
                {
                    GiftCard_Id = stored.GiftCardID,
                    GiftCard_Serial = stored.Serial,
                    GiftCard_Amount = stored.Amount ?? 0,
                    GiftCard_ExpireDate = stored.ExpireDate ?? DateTime.Now,
                    GiftCard_SecurityCode = stored.SecurityCode,
                    GiftCard_CustomerName = CustomerFrm?.CustomerCode != null ? CustomerFrm.CustomerCode.NameFamily : ""
                };
                new csPrintPrepare().PrintGiftCard(btn.Tag.ToString(), card);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
