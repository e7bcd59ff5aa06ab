/*
 * One line of a production document as the production screens bind it: the product or person on
 * the line, its count, fee and amounts, the source and final stores, units with their ratios,
 * serials and dynamic attributes, plus grid state such as row, selection and visibility. The
 * nested StoreProduct pairs a store with a count; it serves both the single store selections and
 * the StroePr list of stores.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csProduceDetail
    {
        /// <summary>
        /// Kind of a production line in the production windows (ProduceDetail_ProductAndCustomerType):
        /// a person line is 2, as the production screens write it.
        /// </summary>
        public enum enmTypeProductInProdWindow
        {
            Personal = 2
        }
        public decimal? IdDoc { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct> lstAttributeDynamic { get; set; }
        public StoreProduct SelectedFinalStore { get; set; }
        public List<AccountingDataContext.Unit> UnitOfProductlist { get; set; }
        public string AttributesTitle { get; set; }
        public bool CantchangePrice { get; set; }
        public DateTime? DateOperation { get; set; }
        public DateTime? ExpireDate { get; set; }
        public int? FinalStoreID { get; set; }
        public string FinalStoreName { get; set; }
        public int FiSale { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial> lstSerial { get; set; }
        public int? ProduceDetail_Code { get; set; }
        public long? ProduceDetail_Coding { get; set; }
        public decimal ProduceDetail_Count { get; set; }
        public decimal ProduceDetail_CountOld { get; set; }
        public DateTime? ProduceDetail_DateSet { get; set; }
        public string ProduceDetail_Desc { get; set; }
        public string ProduceDetail_Description { get; set; }
        public decimal ProduceDetail_Fee { get; set; }
        public int? ProduceDetail_HeaderID { get; set; }
        public int? ProduceDetail_Order { get; set; }
        public decimal? ProduceDetail_ProduceID { get; set; }
        public long? ProduceDetail_ProductAndCustomerCode { get; set; }
        public int? ProduceDetail_ProductAndCustomerID { get; set; }
        public string ProduceDetail_ProductAndCustomerName { get; set; }
        /// <summary>
        /// Nullable int, so comparing it with enmTypeProductInProdWindow.Personal needs a cast of
        /// the enum member.
        /// </summary>
        public int? ProduceDetail_ProductAndCustomerType { get; set; }
        public int ProduceDetail_ProductType { get; set; }
        public int? ProduceDetail_ProductUnit { get; set; }
        public bool? ProduceDetail_Recycle { get; set; }
        public DateTime? ProduceDetail_RecycleDateSet { get; set; }
        public int? ProduceDetail_RecycleUSID { get; set; }
        public int? ProduceDetail_StoreID { get; set; }
        public string ProduceDetail_StoreName { get; set; }
        public decimal? ProduceDetail_TotalAmount { get; set; }
        public decimal ProduceDetail_TotalAmountBed { get; set; }
        public decimal ProduceDetail_TotalAmountBes { get; set; }
        public string ProduceDetail_Unit { get; set; }
        public string ProduceDetail_UserName { get; set; }
        public int? ProduceDetail_USID { get; set; }
        public decimal? ProduceDocHeader_CodeDocManually { get; set; }
        public bool? Product_IsSerial { get; set; }
        /// <summary>
        /// Both ratios are double while the counts are decimal, so any arithmetic mixing them needs
        /// an explicit conversion.
        /// </summary>
        public double RatioSecondTofirst { get; set; }
        public double RatioThirdToSecond { get; set; }
        public int row { get; set; }
        /// <summary>
        /// Shares the StoreProduct shape with SelectedFinalStore and with the items of StroePr.
        /// </summary>
        public SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct SelectedStore { get; set; }
        public bool selectrow1 { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct> StroePr { get; set; }
        public int unit1 { get; set; }
        public int unit2 { get; set; }
        public int unit3 { get; set; }
        /// <summary>
        /// A WPF Visibility, which ties this class to System.Windows even though it otherwise holds
        /// only data.
        /// </summary>
        public System.Windows.Visibility visible { get; set; }
        /// <summary>
        /// A store id and name with a count of the product in that store.
        /// </summary>
        public class StoreProduct
        {
            public decimal Count { get; set; }
            public int StoreID { get; set; }
            public string StoreName { get; set; }
        }
    }
}
