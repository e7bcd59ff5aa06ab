using System.Collections.Generic;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using SharedDLL;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// A receive/payment row is hidden when its item (the customer it was made for) is one of the
        /// customers the user may not see. The module id and the amanat flag do not change that.
        /// </summary>
        bool CanAccessTransAction(List<int> lstNoAccessCustomerID, int? ItemID, int? ModuleID, string Amonat)
        {
            return !(ItemID.HasValue && lstNoAccessCustomerID.Contains(ItemID.Value));
        }

        /// <summary>
        /// The list row of one receive/payment and its customer, without the child (Detail) rows.
        /// ReferID 3 is a receipt, anything else a payment.
        /// </summary>
        ClassRecivePay CopyClassRecivePayWihoutChild(RecivePayment f, Customer c)
        {
            return new ClassRecivePay
            {
                RecivePayID = f.RecivePayment_ID,
                RecivePayNumber = f.RecivePayment_FishID,
                ReferID = f.RecivePayment_ReferID ?? 0,
                Operation = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                Date = f.RecivePayment_Date.Value.Date,
                DateSabt = f.RecivePayment_DateSet,
                CustomerName = c.Customer_Name + " " + c.Customer_family,
                VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                Description = f.RecivePayment_Description,
                RequestNumber = f.RecivePayment_RequestNumber,
                Vaziyat = f.RecivePayment_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : ""
            };
        }
    }
}
