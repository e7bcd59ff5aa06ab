/*
 * Holds one row of four columns that LINQ to SQL reads: one Date and three Money amounts, each
 * written by the mapper into the private field its Storage setting names. The class computes
 * nothing, so net_price is taken as the column gives it and is not derived here from the other two
 * amounts.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    public class sp_SaleBuyAggregateResult
    {
        
        /// <summary>
        /// A Date column has no time part, so values arrive with the time at midnight and can be
        /// grouped or compared by day directly.
        /// </summary>
        private System.Nullable<System.DateTime> _OperationDate;
        
        private System.Nullable<decimal> _sum_sale;
        
        private System.Nullable<decimal> _sum__return_sale;
        
        /// <summary>
        /// All three amounts are nullable. Adding them in C# with a null operand gives null, for
        /// example 120.50m + null is null, so apply a default before summing.
        /// </summary>
        private System.Nullable<decimal> _net_price;

        public sp_SaleBuyAggregateResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperationDate", DbType="Date")]
        public System.Nullable<System.DateTime> OperationDate
        {
            get
            {
                return this._OperationDate;
            }
            set
            {
                if ((this._OperationDate != value))
                {
                    this._OperationDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sum_sale", DbType="Money")]
        public System.Nullable<decimal> sum_sale
        {
            get
            {
                return this._sum_sale;
            }
            set
            {
                if ((this._sum_sale != value))
                {
                    this._sum_sale = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sum__return_sale", DbType="Money")]
        public System.Nullable<decimal> sum__return_sale
        {
            get
            {
                return this._sum__return_sale;
            }
            set
            {
                if ((this._sum__return_sale != value))
                {
                    this._sum__return_sale = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_net_price", DbType="Money")]
        public System.Nullable<decimal> net_price
        {
            get
            {
                return this._net_price;
            }
            set
            {
                if ((this._net_price != value))
                {
                    this._net_price = value;
                }
            }
        }
    }
}
