/*
 * Carries one detail report row as settable properties with no logic. The first block holds
 * product, customer, store and storage values. In the later block, each existing comment gives a
 * dotted name that the property spells with an underscore. Those properties are mostly nullable,
 * but the last four decimals are not and read 0 until set.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
    public class csHavaleDetail
    {
        /// <summary>
        /// A nullable long, so a row that was never numbered stays null rather than 0.
        /// </summary>
        public long ? Row { get; set; }
        public int ProductID { get; set; }
        public Int64 ProductCode { get; set; }
        public decimal FactorNum { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Count is a non-nullable decimal, while HavaleDetail_Count further down is a decimal? and
        /// can be null.
        /// </summary>
        public decimal Count { get; set; }
        public string Unit { get; set; }
        public decimal HavaleNum { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until set.
        /// </summary>
        public DateTime HavaleDate { get; set; }
        public string HavaleDescription { get; set; }
        public string CustomerName { get; set; }
        public int CustomerID { get; set; }
        public int? ReferID { get; set; }
        public long CustomerCode { get; set; }
        public string Desc { get; set; }
        public string TypeName { get; set; }
        public string TypeNameStore { get; set; }
        public string Store { get; set; }
        public string FinalStore { get; set; }
        /// <summary>
        /// Nullable bool with three states: true, false, or null when no value was supplied.
        /// </summary>
        public bool? IsTransfer { get; set; }
        public string StorageName { get; set; }
        public string FinalStorageName { get; set; }
        //HavaleDetail.Count
        public decimal? HavaleDetail_Count { get; set; }
        //HavaleDetail.Description
        public string HavaleDetail_Description { get; set; }
        //HavaleDetail.FinalStoreID
        public int? HavaleDetail_FinalStoreID { get; set; }
        //HavaleDetail.StoreID
        public int? HavaleDetail_StoreID { get; set; }
        //HavaleFactorProduce.FactorID
        public int? HavaleFactorProduce_FactorID { get; set; }
        //HavaleFactorProduce.ProduceID
        public int? HavaleFactorProduce_ProduceID { get; set; }
        //ProduceDocHeader.CodeDocManually
        public decimal? ProduceDocHeader_CodeDocManually { get; set; }
        //ProduceNum
        public decimal? ProduceNum { get; set; }
        //EnterCount
        public decimal EnterCount { get; set; }
        //ExitCount
        public decimal ExitCount { get; set; }
        //remain
        public decimal remain { get; set; }
        //ArchiveNumber
        public decimal ArchiveNumber { get; set; }
    }
}
