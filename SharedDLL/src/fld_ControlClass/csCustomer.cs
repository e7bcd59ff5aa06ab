/*
 * Flat data row for one customer with no logic: identity and coding numbers, personal and contact
 * details, account group, type and status both as text and as nullable IDs, credit and remaining
 * amounts, visitor and discount figures, and a Select flag. Most properties are nullable; the few
 * plain value types start at 0 or false.
 */
using System;
using System.Windows;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass
{
    public class csCustomer
    {
        public long? row { get; set; }

        /// <summary>
        /// Customer_ID and ID are both plain ints and Customer_Coding and Code both nullable longs;
        /// nothing here links them, so a caller must set each one it relies on.
        /// </summary>
        public int Customer_ID { get; set; }

        public long? Customer_Coding { get; set; }

        public long? Customer_CodingParent { get; set; }

        public int ID { get; set; }

        public long? Code { get; set; }

        public string Name { get; set; }

        public string NameFamily { get; set; }

        public string Family { get; set; }

        public string Nickname { get; set; }

        public long? Parent { get; set; }

        public string NationalCode { get; set; }

        public string NationalNumber { get; set; }

        public string Tel { get; set; }

        public string Mobile { get; set; }

        public string SecondMobileNumber { get; set; }

        public string Address { get; set; }

        public string Group { get; set; }

        public DateTime? BirthDate { get; set; }

        public string CustomerType { get; set; }

        public string WebSite { get; set; }

        public string Fax { get; set; }

        public string RagionCode { get; set; }

        public string PostalCode { get; set; }

        public string Description { get; set; }

        public string AccountGroup { get; set; }

        public string AccountType { get; set; }

        public string AccountStatus { get; set; }

        public string GuruntyDocument { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// CreditDocument, CreditNoDocument and Remain are non-nullable decimals, so an unset
        /// amount reads as 0, unlike the nullable RemainKol_SubGroup and CodingRemained below.
        /// </summary>
        public decimal CreditDocument { get; set; }

        public decimal CreditNoDocument { get; set; }

        public decimal Remain { get; set; }

        public string Currency { get; set; }

        public int? Currency_ID { get; set; }

        public int? Customer_Group_ID { get; set; }

        /// <summary>
        /// Raw image data as a LINQ to SQL Binary, which wraps a byte array.
        /// </summary>
        public System.Data.Linq.Binary Image { get; set; }

        public bool? recycle { get; set; }

        public double? ClearingDuration { get; set; }

        public string SubscriptionCode { get; set; }

        public bool? IsActive { get; set; }

        public int? VisitorID { get; set; }

        public string VisitorName { get; set; }

        /// <summary>
        /// Percentages are stored as nullable doubles, whereas money amounts use decimal.
        /// </summary>
        public double? VisitorPercent { get; set; }

        public double? DiscountPercent { get; set; }

        public int? Acccount_TypeID { get; set; }

        public int? AccountStatus_ID { get; set; }
        public int? CustomerType_ID { get; set; }

        public string EconomicCode { get; set; }

        public int? Group_AccountNumber { get; set; }
        public bool? Marital { get; set; }

        public DateTime? SetDate { get; set; }

        /// <summary>
        /// Plain bool, so every new instance starts unselected.
        /// </summary>
        public bool Select { get; set; }

        public int? PriceList_ID { get; set; }
        public string Customer_CodingTitle { get; set; }

        public decimal? RemainKol_SubGroup { get; set; }

        public decimal? CodingRemained { get; set; }

        public bool OtherCustomer { get; set; }

        public string OtherCustomerName { get; set; }
    }
}
