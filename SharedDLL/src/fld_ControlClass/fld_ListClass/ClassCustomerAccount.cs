using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    /// <summary>
    /// One row of the customer account list and turnover summary grids. Every field is a plain
    /// auto-property, so the class holds no rule of its own and any value, including null, is
    /// stored as given.
    /// </summary>
    public class ClassCustomerAccount
    {
        /// <summary>
        /// Row is the display sequence number in the grid, kept apart from Customer_ID and
        /// CustomerCode, which identify the customer.
        /// </summary>
        public Int64? Row { get; set; }
        public Int64? Coding { get; set; }
        public Int64? CustomerCode { get; set; }
        public Int32? Customer_ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable so a customer with no movements can show an empty cell instead of a zero
        /// balance.
        /// </summary>
        public decimal? Remained { get; set; }
        public string CustomerGroup { get; set; }
        public string VisitorNameFamily { get; set; }
        public Int32? VisitorID { get; set; }
        public string Captain { get; set; }
        public string AccountingCaptain { get; set; }
        public string CustomerType { get; set; }
        public string Martial { get; set; }
        public DateTime? BirthDate { get; set; }
        public string anniversaryTitle { get; set; }
        public DateTime? anniversaryDate { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string Tell { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string PostalRegion { get; set; }
        public string PostalCode { get; set; }
        public string CodeEghtesadi { get; set; }
        public string NationalNumber { get; set; }
        public string RegisterNumber { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }


        /// <summary>
        /// Grid checkbox state; a non-nullable bool, so every new row starts unselected.
        /// </summary>
        public bool selectrow1 { get; set; }

        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public string AccountGroupName { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public string AccountType { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public string CurrencyName { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public string AccountStatus { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public double? customerpercentvisitor { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? CustomerLast { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? RasKoleGozaresh { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? RasHesab { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? LastDateReceive { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public decimal? RemainedTa { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? EndRemainedDateTa { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public DateTime? StartRemainedDateAZ { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public decimal? Credit_ByDocument { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public decimal? Credit_NonDocument { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public List<RemainedStepOperationDetail> lstchildren { get; set; }
        /// <summary>
        /// اضافه شده در جست و جو مشتریان
        /// </summary>
        public string CityTitle { get; set; }
        /// <summary>
        /// اضافه شده در جست و جو مشتریان
        /// </summary>
        public Int64? CityCode { get; set; }
        /// <summary>
        /// اضافه شده در جست و جو مشتریان
        /// </summary>
        public Int32? CityParent { get; set; }
        /// <summary>
        /// اضافه شده در جست و جو مشتریان
        /// </summary>
        public string NationalCode { get; set; }
        /// <summary>
        /// Unlike most fields here, CurrencyID is a non-nullable int, so a row built without one
        /// carries 0 instead of null.
        /// </summary>
        public int CurrencyID { get; set; }
        /// <summary>
        /// در ليست اضافه
        /// </summary>
        public Int64? CustomerParentCode { get; set; }
        /// <summary>
        /// در ليست اضافه
        /// </summary>
        public string Customer_NickName { get; set; }
        /// <summary>
        /// اضافه شده در خلاصه گردش
        /// </summary>
        public decimal? Remained_Arzi { get; set; }

    }
    /// <summary>
    /// One turnover line shown as a child of a ClassCustomerAccount through its lstchildren list;
    /// that list starts null until it is assigned.
    /// </summary>
    public class RemainedStepOperationDetail
    {
        public int Row { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }
        public decimal? IDCODE { get; set; }
        public decimal? CreditAmount { get; set; }
        /// <summary>
        /// The property name DebturAmount is used as it stands; grid columns or queries bound by
        /// name must match this spelling.
        /// </summary>
        public decimal? DebturAmount { get; set; }
        public int? ReferID { get; set; }
        public int? AccountingID { get; set; }
        public int? NumberID { get; set; }
        public decimal? BillNumberID { get; set; }
    }
}
