/*
 * Builds report rows for the live accounting documents of one journal. GetAllOfPermanented reads
 * those documents, every refer record and every currency unit into memory. It then projects each
 * document into a csDocument with translated labels and looked-up names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Parameters = DataBase;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Document
{
    public class csDocument
    {
        public static List<csDocument> GetAllOfPermanented(int ID)
        {
            var Lang = new csLanguageManage();
            var lstAllRefer = new List<Parameters.Refer>();
            var lstCurrency = new List<Parameters.CurrencyUnit>();
            int id = ID;
            // A live document may have Recycle set to false or to null, so both are accepted.
            // ToList runs the query here, and the projection below then works on objects in
            // memory.
            var lstAllDoc = (from c in Parameters.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments
                             where c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null
                             where c.AccountingDocument_Referjournal == id
                             select c).ToList();
            // The whole tables are loaded so that each lookup inside the projection searches a
            // list instead of running another query.
            lstAllRefer = Parameters.ClassDataBaseAsan7.asan_dbAsan7.Refers.ToList();
            lstCurrency = Parameters.ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits.ToList();
            var lst = lstAllDoc.Select(c => new csDocument()
            {

                DocumentCode = c.AccountingDocument_IDCode,
                DocumentDate = c.AccountingDocument_DateDoc,
                Status = c.AccountingDocument_DefinateStatus == 1 ? Lang.ChangLanguage("General.Daiem", "دائم") : c.AccountingDocument_DefinateStatus == 2 ? Lang.ChangLanguage("General.Corroborate", "قطعی") : Lang.ChangLanguage("General.Mova", "موقت"),
                DocumentDesc = c.AccountingDocument_Description,
                DocumentID = c.AccountingDocument_ID,
                CurrencyName = c.AccountingDocDetails.Any() && c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID > 0 ? lstCurrency.Where(w => w.CurrencyUnit_ID == c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                Vaziyat = c.AccountingDocument_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
                DocumentType = c.AccountingDocument_ReferID == null ? Lang.ChangLanguage("Message.ManualDocument", "سند دستی") : Lang.ChangLanguage("General.Doc", "سند") + " " + lstAllRefer.Where(w => w.Refer_ID == c.AccountingDocument_ReferID).Select(a => a.Refer_Name).FirstOrDefault(),
                DateSabt = c.AccountingDocument_DateSet
            }
                   ).ToList();

            return lst;
        }

        /// <summary>
        /// GetAllOfPermanented never sets Row or DateRecycle, so they keep their defaults.
        /// </summary>
        public int Row { get; set; }
        public int DocumentID { get; set; }
        public decimal? DocumentCode { get; set; }
        public DateTime? DocumentDate { get; set; }
        public string DocumentType { get; set; }
        public string DocumentDesc { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        public string Status { get; set; }
        public string CurrencyName { get; set; }
        public string Vaziyat { get; set; }

    }
}
