using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// Row model for the coding lists, with no logic of its own. CreditorAmount and
    /// creditorAmountsShow, and DeptorAmount and deptorAmountsShow, are separate fields, so each
    /// pair only agrees when a caller sets both.
    /// </summary>
    public class AccontCoding
    {
        public List<csCodingfloatRefer> lstFloat { get; set; }
        public csCodingfloatRefer SelectedFloat { get; set; }
        public csSelectType selectType { get; set; }
        public csSelectType2 selectType2 { get; set; }
        public int CashID { get; set; }
        public string CashOrBankName { get; set; }
        public long? Coding { get; set; }
        public string CodingAccont { get; set; }
        public int CodingID { get; set; }
        public decimal? Count { get; set; }
        public decimal CreditorAmount { get; set; }
        public decimal creditorAmountsShow { get; set; }
        public decimal? Currencyfee { get; set; }
        public int? CurrencyID { get; set; }
        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string CustomerAddress { get; set; }
        public long? CustomerCode { get; set; }
        public string CustomerFamily { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public decimal DeptorAmount { get; set; }
        public decimal deptorAmountsShow { get; set; }
        public string Description { get; set; }
        public int DocumentID { get; set; }
        public int? FloatID { get; set; }
        public string FloatTitle { get; set; }
        public string ForSerachCashOrBankNameAndDescription { get; set; }
        public string ForSerachCustomerCodeAndCustomerName { get; set; }
        public string groupAccount { get; set; }
        public bool IsCashOrBank { get; set; }
        public string Kol { get; set; }
        /// <summary>
        /// These lists hold the nested types declared below, named here by their full path.
        /// selectType and selectType2 are separate properties typed on the same nested classes.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding.csSelectType> lstType { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding.csSelectType2> lstType2 { get; set; }
        public string Moein { get; set; }
        public string PrimeryFloatCoding_Title { get; set; }
        public int? Row { get; set; }
        public int row1 { get; set; }
        public string Tafzili1 { get; set; }
        public string Tafzili2 { get; set; }
        public string TypeAssetTitle { get; set; }
        public int TypeFirst { get; set; }
        public int TypeSecond { get; set; }
        /// <summary>
        /// Only this nested type has Selectedindex; csSelectType2 has no index field.
        /// </summary>
        public class csSelectType
        {
            public long CodingType { get; set; }
            public int idType { get; set; }
            public int Selectedindex { get; set; }
            public string TypeTitle { get; set; }
        }
        public class csSelectType2
        {
            public long CodingType2 { get; set; }
            public int idType2 { get; set; }
            public string TypeTitle2 { get; set; }
        }
    }
}
