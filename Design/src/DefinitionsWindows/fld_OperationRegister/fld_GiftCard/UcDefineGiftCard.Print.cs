using System;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_GiftCards;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    public partial class UcDefineGiftCard
    {
        /// <summary>
        /// Prints the card saved on this form (kept in NewGiftCard and SelectedCustomer, since the
        /// form is cleared after the save) with the template of the given print button (its Tag
        /// holds the template file name).
        /// </summary>
        private void Printing(Button btn, object p)
        {
            try
            {
                if (btn == null || btn.Tag == null || NewGiftCard == null)
                    return;
                cs_SaveGiftCard card = new cs_SaveGiftCard()
                {
                    GiftCard_Id = giftCardId,
                    GiftCard_Serial = NewGiftCard.Serial,
                    GiftCard_Amount = NewGiftCard.Amount ?? 0,
                    GiftCard_ExpireDate = NewGiftCard.ExpireDate ?? DateTime.Now,
                    GiftCard_SecurityCode = NewGiftCard.SecurityCode,
                    GiftCard_CustomerName = SelectedCustomer != null ? SelectedCustomer.NameFamily : ""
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
