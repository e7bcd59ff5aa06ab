/*
 * Holds one header record as settable properties: customer, user ids, dates, status, a recycle
 * state, print flags, visitor and discount figures, and user names.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
   public class csPishproduceClass
    {
        public int Id { get; set; }
        public int PishProduce_Status { get; set; }
        public int PishProduce_CustomerID { get; set; }
        public string PishProduce_CustomerName { get; set; }
        public int PishProduce_USID { get; set; }
        public DateTime? PishProduce_FactorDate { get; set; }
        public string PishProduce_Description { get; set; }
        public DateTime? PishProduce_DateSet { get; set; }
        public decimal? PishProduce_FactorNum { get; set; }
        /// <summary>
        /// Nullable, as are PishProduce_RecycleDateSet and PishProduce_RecycleUSID, so each may be
        /// unset.
        /// </summary>
        public bool? PishProduce_Recycle { get; set; }
        public int PishProduce_EditID { get; set; }
        public DateTime? PishProduce_RecycleDateSet { get; set; }
        public int? PishProduce_RecycleUSID { get; set; }
        public int? PishProduce_CompanyID { get; set; }
        public DateTime? PishProduce_ClearingDate { get; set; }
        public string PishProduceDetail_AddressTahvil { get; set; }
        public string PishProduce_Priority { get; set; }
        public bool PishProduce_isPrintNumerator { get; set; }
        /// <summary>
        /// Unlike the two neighbouring print flags this one is nullable, so null is a third state
        /// separate from false.
        /// </summary>
        public bool? PishProduce_isPrintAttribute { get; set; }
        public bool PishProduce_isPrintPishBiniTolid { get; set; }

        public string VisitorName { get; set; }
        public double VisitorPercent { get; set; }
        public double CustomerDiscount { get; set; }

        /// <summary>
        /// User names kept as text beside the numeric PishProduce_USID.
        /// </summary>
        public string CurrentUser { get; set; }
        public string DefiniteUser { get; set; }
        public string ConfirmUser { get; set; }
    }
}
