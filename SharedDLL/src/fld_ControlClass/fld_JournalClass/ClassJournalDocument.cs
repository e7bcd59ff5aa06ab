/*
 * Defines data classes for journal, document and factor rows, and most of them only carry values
 * between callers. The one loading method, csDocument.GetAllOfPermanented, opens a data context
 * and reads one journal's accounting documents along with every refer and currency unit. It then
 * projects the documents into csDocument rows with text labels. csFactor and ClassFactor add
 * read-only string properties that format their amounts for display. The classes share no state
 * and need no call order, and each region reopens the same namespace.
 */
using System;
using AccountingDataContext;
using System.Collections.Generic;
using System.Linq;

//multi lang
using SharedDLL.TranslateLanguage.Classes;

#region clsProductSerial
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Holds one serial string tied to a product and to a factor detail row. The int keys read 0
    /// when unset, while SerialDateSet, ProductCode and SerialNumber stay null.
    /// </summary>
    public class csProductSerial
    {
        public int SerialID { get; set; }
        public string Serial { get; set; }
        public int ProductID { get; set; }
        public int FactorDetailID { get; set; }
        /// <summary>
        /// Detail and FactorDetailID are set separately, and nothing in this class checks that they
        /// point to the same row.
        /// </summary>
        public FactorDetail Detail { get; set; }
        public string CustomerName { get; set; }
        public string ProductName { get; set; }
        public int Row { get; set; }
        public DateTime? SerialDateSet { get; set; }
        public long? ProductCode { get; set; }
        public string TypeSerial { get; set; }
        public int? SerialNumber { get; set; }
    }
}
#endregion

#region csDynamicAttributeProduct
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Ties one attribute text and its AttributeID to a factor detail row. AttributeVauleID is
    /// nullable, so a row can exist without it.
    /// </summary>
    public class csDynamicAttributeProduct
    {
        public int AttributeID { get; set; }
        public string Attribute { get; set; }
        public int FactorDetailID { get; set; }
        public FactorDetail Detail { get; set; }
        public int Row { get; set; }
        public int? AttributeVauleID { get; set; }

    }
}
#endregion

#region ClassGroupedDocumentRozname
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A flat row with a title, a coding text and two amounts. Bedehkar and Bestankar are
    /// non-nullable decimals, so an unset amount reads 0 rather than null.
    /// </summary>
    public class ClassGroupedDocumentRozname
    {
        public long Row { get; set; }
        public string Title { get; set; }
        public string Coding { get; set; }
        public decimal Bedehkar { get; set; }
        public decimal Bestankar { get; set; }
    }

}
#endregion

#region ClassJournalDocument
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Carries two parallel sets of description, date and IDCODE, the second set ending in "1",
    /// plus Debtor and Creditor. All values are nullable except the selectrow1 flag.
    /// </summary>
    public class ClassJournalDocument
    {
        public long? row { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }
        public decimal? IDCODE { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public decimal? IDCODE1 { get; set; }
        public DateTime? Date1 { get; set; }
        public string Description1 { get; set; }
        public bool selectrow1 { get; set; }
    }
}
#endregion

#region csDocument
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A document row filled mainly by GetAllOfPermanented, which sets only the code, date,
    /// description, ID, DateSabt, Status, CurrencyName, Vaziyat and DocumentType.
    /// </summary>
    public class csDocument
    {
        /// <summary>
        /// GetAllOfPermanented never sets these flags, so loaded rows start with both false.
        /// </summary>
        public bool selectrow1 { get; set; }
        public bool selectrow2 { get; set; }
        /// <summary>
        /// Row, DocumentReferID, the three amounts, kol, Number, DateRecycle, Document_Type,
        /// Float_Title and Float_ID stay null in rows built by GetAllOfPermanented unless a caller
        /// fills them afterwards.
        /// </summary>
        public long? Row { get; set; }
        public int? DocumentID { get; set; }
        public int? DocumentReferID { get; set; }
        public decimal? CreditorAmount { get; set; }
        public decimal? DebtorAmount { get; set; }
        public decimal? TotalAmount { get; set; }
        public string kol { get; set; }
        public decimal? Number { get; set; }
        public decimal? DocumentCode { get; set; }
        public DateTime? DocumentDate { get; set; }
        public string DocumentType { get; set; }
        public string DocumentDesc { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        public string Status { get; set; }
        public string CurrencyName { get; set; }
        public string Vaziyat { get; set; }
        public string Document_Type { get; set; }
        public string Float_Title { get; set; }
        public int? Float_ID { get; set; }
        /// <summary>
        /// Loads the accounting documents that reference journal ID and are not recycled; a null
        /// recycle flag counts as not recycled.
        /// </summary>
        public static List<csDocument> GetAllOfPermanented(int ID)
        {
            csLanguageManage lm = new csLanguageManage();
            var lstAllRefer = new List<Refer>();
            var lstCurrency = new List<CurrencyUnit>();
            // lstDoc is always assigned a list, so a journal with no matching documents returns an
            // empty list rather than null.
            var lstDoc = new List<csDocument>();
            // The lists are filled inside the using block because the context is disposed when it
            // ends.
            using (var db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // ToList runs the query now, so the Select below works on objects in memory rather
                // than being translated to SQL.
                var AccAllDocument = db.AccountingDocuments.Where(x => (x.AccountingDocument_Recycle == false || x.AccountingDocument_Recycle == null) && x.AccountingDocument_Referjournal == ID).ToList();
                // All refers and currency units are loaded once, so each document's lookup below
                // is an in-memory search instead of a separate query.
                lstAllRefer = db.Refers.ToList();
                // When the first detail row has a positive CurrencyID that matches no
                // CurrencyUnit_ID, FirstOrDefault yields null, so CurrencyName is null rather than
                // "...". In the same way, a ReferID with no matching refer gives the prefix
                // concatenated with null, which C# treats as an empty string, so the label is just
                // the prefix and its trailing space.
                lstCurrency = db.CurrencyUnits.ToList();
                // Status maps DefinateStatus 1 and 2 to their own labels. Any other value,
                // including null, gets the third label. The currency comes from the first detail
                // row's CurrencyID; an ID of zero or less, or no detail row, shows "...". A null ReferID marks a
                // manual document. Otherwise the label is the prefix plus the matching refer name,
                // and that name is null when no refer matches.
                lstDoc = AccAllDocument.Select(c => new csDocument
                {
                    DocumentCode = c.AccountingDocument_IDCode,
                    DocumentDate = c.AccountingDocument_DateDoc,
                    DocumentDesc = c.AccountingDocument_Description,
                    DocumentID = c.AccountingDocument_ID,
                    DateSabt = c.AccountingDocument_DateSet,
                    Status = c.AccountingDocument_DefinateStatus == 1 ? "دائم" : (c.AccountingDocument_DefinateStatus == 2 ? "قطعی" : "موقت"),
                    CurrencyName = c.AccountingDocDetails.Any() && c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID > 0 ? lstCurrency.Where(w => w.CurrencyUnit_ID == c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                    Vaziyat = c.AccountingDocument_Recycle == true ? "حذف شده" : "",
                    DocumentType = c.AccountingDocument_ReferID == null ? "سند دستی" :
                    "سند " + lstAllRefer.Where(w => w.Refer_ID == c.AccountingDocument_ReferID).Select(a => a.Refer_Name).FirstOrDefault()
                }).ToList();
            }

            // No OrderBy is applied, so the rows keep whatever order the query returned them in.
            return lstDoc;
        }
    }
}
#endregion

#region csFactor
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A factor row for display. TypeDescriptor-based consumers read the DisplayName attributes as
    /// column captions and fall back to the property name for properties without one.
    /// </summary>
    public class csFactor
    {

        [System.ComponentModel.DisplayName("ردیف")]
        public int row { get; set; }
        public string FactorType { get; set; }
        public int factorID { get; set; }

        [System.ComponentModel.DisplayName("شماره فاکتور")]
        public decimal? factorNumber { get; set; }

        /// <summary>
        /// factorDate is a non-nullable DateTime, so an unset row reads DateTime.MinValue rather
        /// than null.
        /// </summary>
        [System.ComponentModel.DisplayName("تاریخ فاکتور")]
        public DateTime factorDate { get; set; }

        [System.ComponentModel.DisplayName("نام مشتری")]
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }

        [System.ComponentModel.DisplayName("نام ویزیتور")]
        public string VisitorName { get; set; }

        [System.ComponentModel.DisplayName("مبلغ کل")]
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// The sign is dropped here, so -1500 and 1500 both show as "1,500". With the "#,##" format
        /// a zero amount gives an empty string, not "0".
        /// </summary>
        public string Total
        {
            get
            {
                // The "#,##" format rounds to a whole number, so 1234.56 becomes "1,235", and any
                // value under 0.5 also yields an empty string. The group separator comes from the
                // current thread culture, so the comma in these examples can differ.
                return Math.Abs(TotalAmount ?? 0).ToString("#,##");
            }
        }

        [System.ComponentModel.DisplayName("مانده حساب")]
        public decimal? Remain { get; set; }
        /// <summary>
        /// TaxDues is not used by either display getter.
        /// </summary>
        public decimal? TaxDues { get; set; }
        /// <summary>
        /// A negative remain is shown with the minus sign after the number, so -2500 becomes
        /// "2,500-". A zero or null remain gives an empty string under "#,##".
        /// </summary>
        public string _Rem
        {
            get
            {
                // A null Remain is treated as 0 and takes the else branch, which gives an empty
                // string.
                if ((Remain ?? 0) < 0)
                {
                    // The absolute value is rounded before the minus is appended, so -0.3 yields
                    // just "-".
                    return Math.Abs(Remain ?? 0).ToString("#,##") + "-";
                }
                else
                {
                    return (Remain ?? 0).ToString("#,##");
                }
            }
        }
        [System.ComponentModel.DisplayName("شماره وضعیت")]
        public int StatusID { get; set; }

        public decimal? TotalCount { get; set; }
        /// <summary>
        /// lstChildren starts null, and nothing here creates it, so a caller must assign a list
        /// before adding items.
        /// </summary>
        public List<ClassFactorDetail> lstChildren { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateEdit { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// ReferID and AccountDocID are non-nullable ints, so a factor without a refer or document
        /// reads 0.
        /// </summary>
        public int ReferID { get; set; }

        [System.ComponentModel.DisplayName("ای دی سند")]
        public int AccountDocID { get; set; }

        [System.ComponentModel.DisplayName("شماره سند")]
        public decimal DocumentNum { get; set; }

        /// <summary>
        /// VisitAmount, VisitAmount2 and VisitPercent are independent values, and nothing in this
        /// class derives one from another.
        /// </summary>
        public decimal VisitAmount { get; set; }
        public decimal VisitPercent { get; set; }

        public int CustomerID { get; set; }

        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string Vaziyat { get; set; }
        public string Step { get; set; }
        public decimal VisitAmount2 { get; set; }
    }
}
#endregion

#region csFactorDetail
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A line-item row where every amount and count is nullable and only row is a plain int.
    /// </summary>
    public class csFactorDetail
    {
        public int row { get; set; }

        public decimal? totalAmount { get; set; }

        public decimal? totalCount { get; set; }

        public decimal? Amont { get; set; }

        public DateTime? ExpireDate { get; set; }

        public decimal? Count { get; set; }

        public decimal? AmountFi { get; set; }

        /// <summary>
        /// DiscountPersent is a double while the amounts are decimals, so combining them in C#
        /// needs an explicit cast.
        /// </summary>
        public double? DiscountPersent { get; set; }

        public decimal? DiscountAmount { get; set; }

        public string ProductName { get; set; }

        public string Description { get; set; }

        public int? Refer { get; set; }

        public decimal? FactorNumer { get; set; }
    }
}
#endregion

#region csFactorAggregate
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Holds a date with three nullable totals. Nothing here computes the net or return total from
    /// the others.
    /// </summary>
    public class csFactorAggregate
    {
        public int row { get; set; }
        public DateTime? Factor_FactorDate { get; set; }
        public decimal? Factor_TotalAmount { get; set; }
        public decimal? Factor_NetTotalAmount { get; set; }
        public decimal? Factor_ReturnTotalAmount { get; set; }
    }
}
#endregion

#region csFactorGroup
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Describes a numbered group with StartNum and EndNum bounds. Nothing here checks that
    /// StartNum does not exceed EndNum or keeps isDefault to a single group.
    /// </summary>
    public class csFactorGroup
    {
         public int Row { get; set; }
         public int ID { get; set; }
         public decimal StartNum { get; set; }
         public decimal EndNum { get; set; }
         public string Title { get; set; }
         public Boolean isActive { get; set; }
         public string BankName { get; set; }
         public Boolean isDefault { get; set; }
        /// <summary>
        /// TaxPercent and DuesPercent are doubles, unlike the decimal StartNum and EndNum.
        /// </summary>
        public double TaxPercent { get; set; }
        public double DuesPercent { get; set; }
    }
}
#endregion

#region csHaraji
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Pairs an amount range from fromAmount to ToAmount with a discount amount and percent. No
    /// ordering or overlap between ranges is checked here.
    /// </summary>
    public class csHaraji
    {
        public int id { get; set; }
        public decimal fromAmount { get; set; }
        public decimal ToAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public double DiscountPercent { get; set; }
    }
}
#endregion

#region csJornalCardex
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// One detail line in a cardex entry. VisibleColumn, VisibleCreditorDebtor and VisibleAll are
    /// plain flags that default to false.
    /// </summary>
    public class csJornalDetailsCardex
    {
        public DateTime? date { get; set; }
        public string description { get; set; }
        public decimal? count { get; set; }
        public decimal? fiamount { get; set; }
        public double? discountpersent { get; set; }
        public decimal? discountamount { get; set; }
        public decimal? Amount { get; set; }
        public decimal? totalamount { get; set; }
        public decimal? totalcount { get; set; }
        public decimal? FactorNumber { get; set; }
        public int Row { get; set; }
        public bool VisibleColumn { get; set; }
        public bool VisibleCreditorDebtor { get; set; }
        public bool VisibleAll { get; set; }
        public int? Refer { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
    }

    /// <summary>
    /// One cardex entry, with its detail lines nested in lstchildren.
    /// </summary>
    public class csJornalCardex
    {
        public long? row { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DateSet { get; set; }
        public string Description { get; set; }
        public decimal? Count { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public decimal? total { get; set; }
        public int? Refer { get; set; }
        public decimal? DocumentNumber { get; set; }
        public long? Coding_Coding { get; set; }
        public decimal? Fishid { get; set; }
        public int AccountingID { get; set; }
        public decimal? AccountingIDCode { get; set; }
        public bool Select { get; set; }
        public string DocumentType { get; set; }
        public string Coding_Title { get; set; }
        public DateTime? DatePermenent { get; set; }
        public string AccountGroup { get; set; }
        public string Kol { get; set; }
        public string Moein { get; set; }
        public string Tafzili1 { get; set; }
        public string Tafzili2 { get; set; }
        public string Float_Title { get; set; }
        public int? Float_ID { get; set; }
        public string PrimeryFloatCoding_Title { get; set; }
        public long? Customer_Code { get; set; }
        public bool selectrow1 { get; set; }
        public bool selectrow2 { get; set; }

        /// <summary>
        /// lstchildren is null until assigned, so code that iterates it must handle a missing list.
        /// </summary>
        public List<csJornalDetailsCardex> lstchildren { get; set; }

      

    }
}
#endregion

#region ClassFactor
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A wide factor row mixing factor fields, customer and visitor names, receive data and print
    /// flags. Nearly every value is nullable, so unset columns read null.
    /// </summary>
    public class ClassFactor
    {
        public long? row { get; set; }
        public int? Factor_ID { get; set; }
        public int? Factor_VisitorID { get; set; }
        public int? Factor_ReferID { get; set; }
        public int? Factor_CustomerID { get; set; }
        public int? Factor_USID { get; set; }
        public int? Factor_HavaleID { get; set; }
        public string Factor_RequestID { get; set; }
        public double? Factor_VisitorPercent { get; set; }
        public decimal? Factor_VisitorAmount { get; set; }
        public DateTime? Factor_FactorDate { get; set; }
        public string Factor_Description { get; set; }
        public DateTime? Factor_DateSet { get; set; }
        public int? Factor_AccountDocID { get; set; }
        public decimal? AccountingDocument_IDCode { get; set; }
        public decimal? Factor_FactorNum { get; set; }
        /// <summary>
        /// Factor_Recycle, Factor_RecycleUSID, Factor_EditID and Factor_CompanyID are nullable
        /// decimals here, not bools or ints.
        /// </summary>
        public decimal? Factor_Recycle { get; set; }
        public decimal? Factor_RecycleUSID { get; set; }
        public decimal? Factor_EditID { get; set; }
        public decimal? Factor_CompanyID { get; set; }
        public decimal? Factor_TotalAmount { get; set; }
        public DateTime? Factor_RecycleDateSet { get; set; }
        public decimal? Factor_TotalDiscount { get; set; }
        public decimal? Factor_TotalTax { get; set; }
        public decimal? Factor_TotalDues { get; set; }
        public decimal? NetAmount { get; set; }
        public decimal? TotalCount { get; set; }
        public DateTime? Factor_ClearingDate { get; set; }
        public decimal? Factor_ClearStatus { get; set; }
        public string CurrencyName { get; set; }
        public string Document_Type { get; set; }
        public decimal? RemainCustomer { get; set; }
        public string Description { get; set; }
        public decimal? SumCurrency { get; set; }
        public int? Factor_ClearDay { get; set; }
        public decimal? Factor_SumRequestCount { get; set; }
        public decimal? SumTaxDues { get; set; }
        public int StatusID { get; set; }
        public string Status { get; set; }

        [System.ComponentModel.DisplayName("مانده حساب")]
        public decimal? Remain { get; set; }

        /// <summary>
        /// Same display rule as csFactor._Rem: a trailing minus for negatives, for example -1200
        /// becomes "1,200-", and an empty string for zero or null.
        /// </summary>
        public string _Rem
        {
            get
            {
                // As in csFactor, a null Remain counts as 0 and falls to the else branch.
                if ((Remain ?? 0) < 0)
                {
                    return Math.Abs(Remain ?? 0).ToString("#,##") + "-";
                }
                else
                {
                    return (Remain ?? 0).ToString("#,##");
                }
            }
        }

        public string CustomerName { get; set; }
        public string VisitorName { get; set; }
        public string PriorityTitle { get; set; }
        public string CurrencyNumber { get; set; }
        public string Factor_UserName { get; set; }
        public decimal? Factor_NetTotalAmount { get; set; }
        public decimal? Factor_ReturnTotalAmount { get; set; }
        public bool selectrow1 { get; set; }
        public bool selectrow2 { get; set; }
        public int ReportID { get; set; }
        public long RowDetail { get; set; }

        public decimal? RequestNumber { get; set; }
        public decimal? TaxDues { get; set; }
        /// <summary>
        /// FactorDetailList is null until a caller assigns it.
        /// </summary>
        public List<ClassFactorDetail> FactorDetailList { get; set; }
        /// <summary>
        /// The three print flags default to false, so a new row asks for none of those print
        /// options unless they are set.
        /// </summary>
        public bool isPrintNumertaor { get; set; }
        public bool isPrintAttribute { get; set; }
        public bool isPrintPishBiniTolid { get; set; }
        public decimal? SumCostRial { get; set; }
        public string Factor_Status { get; set; }
        public DateTime? DateReciveFactor { get; set; }
        public DateTime? DateRecivePayment { get; set; }
        public decimal? Factor_reciveAmount { get; set; }
        public int? FactorRecive_ID { get; set; }
        /// <summary>
        /// Recive_ID is non-nullable and reads 0 when unset, while FactorRecive_ID and
        /// RecivePayment_Refer are nullable and read null.
        /// </summary>
        public int Recive_ID { get; set; }
        public int? RecivePayment_Refer { get; set; }
        public string Factor_Type { get; set; }
        public string Factor_ClearStatusString { get; set; }
        public string OtherCustomerName { get; set; }
        public string OtherTell { get; set; }
        public string OtherMobile { get; set; }
        public string OtherAddress { get; set; }
        public long? CustomerCode { get; set; }



    }
}
#endregion

#region csJournalDocument
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A minimal journal record with an ID, its IdCode, two optional dates and a description.
    /// </summary>
    public class csJournalDoc
    {
        public int ID { get; set; }
        public decimal IdCode { get; set; }
        public DateTime? DocDate { get; set; }
        public DateTime? PermanentDate { get; set; }
        public string Description { get; set; }
    }
}
#endregion

#region csChangePriceFactor
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Holds one price change with the fee, two discount percent and amount pairs, tax, dues and
    /// total. Percents are doubles and amounts are decimals, so mixing them needs a cast.
    /// </summary>
    public class csChangePriceFactor
    {
        public decimal? feeAmount { get; set; }
        public double? dispercent1 { get; set; }
        public decimal? disamount1 { get; set; }
        public double? dispercent2 { get; set; }
        public decimal? disamount2 { get; set; }
        public double? taxpercent { get; set; }
        public decimal? taxamount { get; set; }
        public double? douespercent { get; set; }
        public decimal? duesamount { get; set; }
        public decimal? totalamount { get; set; }
    }
}
#endregion

#region csOtherCustomer
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly, and it declares no members.
    /// </summary>
    class csOtherCustomer
    {
    }
}
#endregion

#region csPrintSellBuyRegister
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A flat row for printing that repeats factor header fields on every line-item row. Unlike
    /// csFactorDetail, the line values here are non-nullable decimals, so copying from
    /// csFactorDetail needs null handling. Its DiscountPersent is also decimal rather than double,
    /// so that value needs an explicit cast.
    /// </summary>
    public class csPrintSellBuyRegister
    {
        public int factorID { get; set; }
        public decimal? factorNumber { get; set; }
        public DateTime factorDate { get; set; }
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }
        public string VisitorName { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Remain { get; set; }
        public decimal? TotalCount { get; set; }
        public string Description { get; set; }
        public decimal DocumentNumber { get; set; }

        /// <summary>
        /// totalCount and TotalCount are separate properties because C# names are case-sensitive,
        /// and only TotalCount is nullable.
        /// </summary>
        public decimal totalCount { get; set; }

        public decimal Amont { get; set; }

        public decimal Count { get; set; }

        public decimal AmountFi { get; set; }

        public decimal DiscountPersent { get; set; }

        public decimal DiscountAmount { get; set; }

        public string ProductName { get; set; }

        public string DescriptionDetail { get; set; }

        public string AddressCustomer { get; set; }

        public string TellCustomer { get; set; }

        public string CodeMelliCustomer { get; set; }

        /// <summary>
        /// CodeDocument is nullable while DocumentNumber is not, so a missing document number reads
        /// 0 but a missing CodeDocument reads null.
        /// </summary>
        public decimal? CodeDocument { get; set; }
    }
}
#endregion

#region csSaleAndReturn
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Holds per-customer totals. Nothing here computes TotalAmountNetSale from the sale and return
    /// amounts.
    /// </summary>
    public class csSaleAndReturn
    {
        public long? Row { get; set; }
        public long? CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public decimal? TotalAmountSale { get; set; }
        public decimal? TotalAmountReturnSale { get; set; }
        public decimal? TotalAmountNetSale { get; set; }
        public decimal? TotalAmountDiscount { get; set; }
        public decimal? TotalAmountKhadamat { get; set; }
    }
}
#endregion

#region Journal1
namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// A journal row with main and "Ex" fields side by side. The selectrow and DisplayNumber flags
    /// default to false.
    /// </summary>
    public class journal1
    {
        public DateTime? Date { get; set; }
        public DateTime? DateSet { get; set; }
        public string Description { get; set; }
        public string CodingTitle { get; set; }
        public decimal? Count { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public long? Row { get; set; }
        public int Accountid { get; set; }
        public decimal? Number { get; set; }
        /// <summary>
        /// count and Count are two distinct nullable properties, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public decimal? count { get; set; }
        public decimal? Fee { get; set; }
        public DateTime? DateEx { get; set; }
        public string DescriptionEx { get; set; }
        /// <summary>
        /// NumberEx is non-nullable, unlike Number, so an unset value reads 0.
        /// </summary>
        public decimal NumberEx { get; set; }
        public bool selectrow1 { get; set; }
        public bool selectrow2 { get; set; }
        public bool DisplayNumber { get; set; }
        public string Float_Title { get; set; }
        public int? Float_ID { get; set; }
    }
}
#endregion
