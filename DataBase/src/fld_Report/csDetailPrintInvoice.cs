/*
 * Builds a printable view of one accounting document. csDocumentPrint loads the
 * AccountingDocuments row by id, copies its header fields with fallbacks for nulls, and turns each
 * of its detail lines into a csDetailDocument joined to a non-recycled Codings row. For every
 * line, the titles of the higher coding levels are found by cutting prefixes of the coding's
 * Coding_Parent text and matching them against the text of Coding_Coding. If no document has the
 * id, lstDocDetail stays null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SharedDLL;

namespace DataBase.fld_Report
{
    public class csDocumentPrint
    {
        public int idDocument { get; set; }
        public DateTime DateDoc { get; set; }
        public DateTime Dateset { get; set; }
        public string Description { get; set; }
        public decimal DocumentNumber { get; set; } 
        public int UserID { get; set; }

        /// <summary>
        /// Null until a matching document is loaded in the constructor.
        /// </summary>
        public List<csDetailDocument> lstDocDetail { get; set; }

        public csDocumentPrint(int DocumentID)
        {
            this.idDocument = DocumentID;

            var docInfo = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentID).FirstOrDefault();
            if (docInfo != null)
            {
                // Null dates fall back to the time of construction, and a null code or user falls
                // back to 0.
                this.DateDoc = docInfo.AccountingDocument_DateDoc ?? DateTime.Now;
                this.Dateset = docInfo.AccountingDocument_DateSet ?? DateTime.Now;
                this.Description = docInfo.AccountingDocument_Description;
                this.DocumentNumber = docInfo.AccountingDocument_IDCode ?? 0;
                this.UserID = docInfo.AccountingDocument_USID ?? 0;



                // This is an inner join: a detail line whose coding has no row in Codings, or only
                // recycled rows, is left out of the list rather than printed with blank titles.
                this.lstDocDetail = (from d in docInfo.AccountingDocDetails
                                         join c in ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null) on d.AccountingDocDetail_Coding equals c.Coding_Coding
                                     select new csDetailDocument
                                         {
                                             // Each level title is chosen the same way. If
                                             // Coding_Parent is null or shorter than the level
                                             // width (3, 5, 10, 14), the line's own title is used
                                             // only when its own code has exactly that width, and
                                             // otherwise the title is empty. Else the title comes
                                             // from the coding whose code text equals that many
                                             // leading characters of Coding_Parent. Group instead
                                             // uses the first character, and is empty when the
                                             // parent is null or 0. Example: code 10101 with
                                             // parent 101 gives Group from coding 1, Kol from 101,
                                             // Moein its own title, and empty Tafzili1 and
                                             // Tafzili2.
                                             CodingHesab = d.AccountingDocDetail_Coding ?? 0,
                                             
                                             Group = c.Coding_Parent == null || c.Coding_Parent == 0 ? "" : ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding.ToString() == c.Coding_Parent.ToString().Substring(0, 1)).Select(s => s.Coding_Title).FirstOrDefault(),
                                             Kol = c.Coding_Parent == null || c.Coding_Parent.ToString().Length < 3 ? (c.Coding_Coding.ToString().Length == 3 ? c.Coding_Title : "") : ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding.ToString() == c.Coding_Parent.ToString().Substring(0, 3)).Select(s => s.Coding_Title).FirstOrDefault(),
                                             Moein = c.Coding_Parent == null || c.Coding_Parent.ToString().Length < 5 ? (c.Coding_Coding.ToString().Length == 5 ? c.Coding_Title : "") : ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding.ToString() == c.Coding_Parent.ToString().Substring(0, 5)).Select(s => s.Coding_Title).FirstOrDefault(),
                                             Tafzili1 = c.Coding_Parent == null || c.Coding_Parent.ToString().Length < 10 ? (c.Coding_Coding.ToString().Length == 10 ? c.Coding_Title : "") : ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding.ToString() == c.Coding_Parent.ToString().Substring(0, 10)).Select(s => s.Coding_Title).FirstOrDefault(),
                                             Tafzili2 = c.Coding_Parent == null || c.Coding_Parent.ToString().Length < 14 ? (c.Coding_Coding.ToString().Length == 14 ? c.Coding_Title : "") : ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding.ToString() == c.Coding_Parent.ToString().Substring(0, 14)).Select(s => s.Coding_Title).FirstOrDefault(),

                                             MabBedehkar = d.AccountingDocDetail_DebtorAmount ?? 0,
                                             MabBestankar = d.AccountingDocDetail_CreditorAmount ?? 0,
                                             NameHesab = c.Coding_Title,
                                             Tozihat = d.AccountingDocDetail_Description
                                         }).ToList();
            }
        }
    }

    /// <summary>
    /// One printed line of a document. The two amounts come from the debtor and creditor columns
    /// with null read as 0, and NameHesab is the title of the line's own coding.
    /// </summary>
    public class csDetailDocument {
        public long CodingHesab { get; set; }
        public string Group { get; set; }
        public string Kol { get; set; }
        public string Moein { get; set; }
        public string Tafzili1 { get; set; }
        public string Tafzili2 { get; set; }
        public string NameHesab { get; set; }

        public decimal MabBedehkar { get; set; }
        public decimal MabBestankar { get; set; }
        public string Tozihat { get; set; }
        
    
    }
}
