/*
 * Row shapes for transfer (havale) listings and receive/pay listings, built for display grids and
 * reports. They carry customer details, dates and status text next to the amounts. Neither class
 * has behaviour; whatever builds the rows must fill every value, including the display color and
 * selection flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System.Windows.Ink;
using System.Data.OleDb;
using System.Windows.Threading;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.fld_ControlClass.fld_Repository;



namespace SharedDLL.fld_ControlClass.fld_RecivePay
{
    public class ClassAllHavale
    {
        /// <summary>
        /// Nullable, unlike the other IDs, so a row can exist without a stored transfer record.
        /// </summary>
        public int? HavaleID { get; set; }
        public string CustomerName { get; set; }
        public DateTime HavaleDate { get; set; }
        public decimal HavaleNum { get; set; }
        public string Desc { get; set; }
        public string Sodur { get; set; }
        public decimal SumCount { get; set; }
        public decimal FactorNum { get; set; }
        public string Description { get; set; }
        public int ReferID { get; set; }
        public bool isTransfer { get; set; }

        public string CompanyName { get; set; }
        public string CustomerTell { get; set; }
        public string CustomerAddress { get; set; }
        /// <summary>
        /// Kept as a string here, while CustomerID beside it is numeric.
        /// </summary>
        public string CustomerCode { get; set; }
        public int CustomerID { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row may have no registration or recycle date.
        /// </summary>
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        public string Vaziyat { get; set; }
    }
}
namespace SharedDLL.fld_ControlClass.fld_RecivePay
{
    public class ClassRecivePay
    {
        /// <summary>
        /// Nullable long, unlike the int IDs below.
        /// </summary>
        public long? row{ get; set; }
        public int RecivePayID { set; get; }
        public decimal? RecivePayNumber { get; set; }
        public string Operation { get; set; }
        public int ReferID { set; get; }
        public string Desc { set; get; }
        public DateTime Date { set; get; }
        public string CustomerName{ get; set; }
        public string VisitorName { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Remain { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A WPF media color stored on the row itself, so a grid can bind it directly.
        /// </summary>
        public System.Windows.Media.Color Color1 { set; get; }
        /// <summary>
        /// Nests rows of the same type, so one entry can hold its own detail lines; null until
        /// assigned.
        /// </summary>
        public List<ClassRecivePay> Detail { set; get; }
        /// <summary>
        /// Selection state kept on the row so the grid can bind to it.
        /// </summary>
        public bool selectrow1 { set; get; }

        public DateTime? DateSabt { set; get; }
        public DateTime? DateRecycle { set; get; }
        public string CurrencyName { get; set; }
        public string Vaziyat { get; set; }
        public string Document_Type { set; get; }
        public decimal? RequestNumber { set; get; }
        public string Float_Title { set; get; }
        public int Float_ID { set; get; }

        /// <summary>
        /// Contact details for a second party, kept separately from CustomerName.
        /// </summary>
        public string OtherCustomerName { set; get; }
        public string OtherCustomerTell { set; get; }
        public string OtherCustomerMobile { set; get; }
        public string OtherCustomerAddress { set; get; }

        /// <summary>
        /// Decimal and nullable, so a row may have no linked accounting document.
        /// </summary>
        public decimal? AccountingDocumentIDCode { set; get; }
    }
}
