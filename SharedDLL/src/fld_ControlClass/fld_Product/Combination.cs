/*
 * Plain data holders for the product area: attribute combinations with their prices and discounts,
 * cost lines in rials and currency, and fee-buy header rows tied to a customer. They contain no
 * logic, so callers fill and read every property directly. Most numeric fields are nullable, so an
 * unset value stays null rather than zero.
 */
using System;
using System.Windows;
using AccountingDataContext;
using System.Windows.Controls;
using SharedDLL.DatabaseContext;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Data.OleDb;
using System.Transactions;

using System.Windows.Ink;
using  SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.OperationLoad;

namespace SharedDLL.fld_ControlClass.fld_Product
{
   public class csCombination
    {
        /// <summary>
        /// Row, unlike the ID fields, is nullable here but a plain int in csFeeBuy, so unset rows
        /// read as null in this class and 0 in that one.
        /// </summary>
        public int? Row { set; get; }
        public int? AttValue1 { set; get; }
        public int? AttValue2 { set; get; }
        public int? AttValue3 { set; get; }

        /// <summary>
        /// The string attribute values sit beside the numeric ones, so a combination can carry both
        /// forms at once.
        /// </summary>
        public string StrAttValue1 { set; get; }
        public string StrAttValue2 { set; get; }
        public string StrAttValue3 { set; get; }

        public decimal? BasePrice { set; get; }
        public decimal? LastPrice { set; get; }
        public decimal? PercentDiscount { set; get; }
        public decimal? PriceDiscount { set; get; }

        public int? CombinationID { set; get; }
        public int? ProductID { set; get; }
        public bool? IsActive { set; get; }
        public int? UserID { set; get; }
    }

    public class csProductCost
    {
        public decimal? ProductCost_CurrencyAmount { get; set; }
        public int? ProductCost_FactorDetail_ID { get; set; }
        /// <summary>
        /// The ID properties are non-nullable in both cost classes and default to 0 until assigned.
        /// </summary>
        public int ProductCost_ID { get; set; }
        public double? ProductCost_Percent { get; set; }
        public string ProductCost_RecipiantName { get; set; }
        public decimal? ProductCost_RialsAmount { get; set; }
    }

    public class csProductCostCurrency
    {
        public decimal? ProductCostCurrency_Amount { get; set; }
        public int? ProductCostCurrency_CurrencyBuyID { get; set; }
        public int ProductCostCurrency_ID { get; set; }
        public double? ProductCostCurrency_Percent { get; set; }  
    }
}
namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csFeeBuy
    {
        public int Row { get; set; }
        public string Customer_Name { set; get; }
        public int Customer_ID { set; get; }
        public long Customer_Code { set; get; }
        public string FeeBuy_Title { set; get; }
        public string FeeBuy_Description { set; get; }
        /// <summary>
        /// Both dates are nullable, so a fee-buy header may have an open start or end.
        /// </summary>
        public DateTime? FeeBuy_StartDate { set; get; }
        public DateTime? FeeBuy_EndDate { set; get; }
        public int FeeBuy_HeaderID { set; get; }

    }
}
