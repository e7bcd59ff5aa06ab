/*
 * Loads one accounting document by ID and flattens it into printable header fields plus a list of
 * detail lines. The constructor opens its own data context and fetches the document row. Only if
 * the row exists does it fill the header with fallbacks for nulls and build lstDocDetail.
 * Otherwise every field but idDocument keeps its default, and lstDocDetail stays null.
 * csDetailDocument is the row shape of that list; this constructor leaves its Tafzili2, Tarikh,
 * IDSanad, ReferID and ShomareSanad unset.
 */
using System.Collections.Generic;
using AccountingDataContext;
using System.Linq;
using System;
using SharedDLL.DatabaseContext;

namespace Report
{
    namespace fld_Report
    {
        public class csDocumentPrint
        {
            public int idDocument { get; set; }
            public DateTime DateDoc { get; set; }
            public DateTime Dateset { get; set; }
            public string Description { get; set; }
            public decimal DocumentNumber { get; set; }
            public int UserID { get; set; }
            public List<csDetailDocument> lstDocDetail { get; set; }

            public csDocumentPrint(int DocumentID)
            {
                idDocument = DocumentID;

                // The context is disposed when this block ends, so the detail query is
                // materialized with ToList inside it.
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var documentObject = dbCon.AccountingDocuments
                                                    .Where(w => w.AccountingDocument_ID == DocumentID)
                                                    .FirstOrDefault();

                    if (documentObject != null)
                    {

                        // Null dates fall back to the moment of construction, so a document
                        // missing its date prints with the current time.
                        DateDoc = documentObject.AccountingDocument_DateDoc != null ? (DateTime)documentObject.AccountingDocument_DateDoc : DateTime.Now;
                        Dateset = documentObject.AccountingDocument_DateSet != null ? (DateTime)documentObject.AccountingDocument_DateSet : DateTime.Now;
                        Description = documentObject.AccountingDocument_Description;
                        // A null document number or user ID becomes 0.
                        DocumentNumber = documentObject.AccountingDocument_IDCode != null ? (decimal)documentObject.AccountingDocument_IDCode : 0;
                        UserID = documentObject.AccountingDocument_USID != null ? (int)documentObject.AccountingDocument_USID : 0;


                        //اطلاعات جزئیات سند
                        lstDocDetail = documentObject.AccountingDocDetails.Join(dbCon.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)),
                                                                                                    d => d.AccountingDocDetail_Coding,
                                                                                                    c => c.Coding_Coding,
                                                                                                    (d, c) => new { d, c })
                                                                                .GroupJoin(dbCon.floatCodes,
                                                                                            a => a.d.AccountingDocDetail_floatCodeID,
                                                                                            fc => fc.ID,
                                                                                            (a, nj1) => new { a, nj1 })
                                                                                .SelectMany(a => a.nj1.DefaultIfEmpty(),
                                                                                            (a, njj1) => new { a, njj1 })
                                                                                .GroupJoin(dbCon.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null),
                                                                                            a => a.a.a.d.AccountingDocDetail_Customer_ID,
                                                                                            cu => cu.Customer_ID,
                                                                                            (a, nj) => new { a, nj })
                                                                                .SelectMany(a => a.nj.DefaultIfEmpty(),
                                                                                            (a, njj2) => new csDetailDocument()
                                                                                            {
                                                                                                CodingHesab = (long)a.a.a.a.d.AccountingDocDetail_Coding,
                                                                                                Group = a.a.njj1 != null ? a.a.njj1.ggh : null,
                                                                                                Kol = a.a.njj1 != null ? a.a.njj1.gh : null,
                                                                                                Moein = a.a.njj1 != null ? a.a.njj1.h : null,
                                                                                                FloatCode = a.a.njj1 != null ? a.a.njj1.StrKol : null,
                                                                                                Tafzili1 = njj2 != null ?
                                                                                                    njj2.Customer_Name
                                                                                                    : "",
                                                                                                NameHesab = a.a.a.a.c.Coding_Name,
                                                                                                MabBedehkar = Convert.ToDecimal(a.a.a.a.d.AccountingDocDetail_EstimateDepartment) > 0 ? Convert.ToDecimal(a.a.a.a.d.AccountingDocDetail_EstimateDepartment) : 0,
                                                                                                MabBestankar = Convert.ToDecimal(a.a.a.a.d.AccountingDocDetail_EstimateOwe) > 0 ? Convert.ToDecimal(a.a.a.a.d.AccountingDocDetail_EstimateOwe) : 0,
                                                                                                NameHesab_PrimaryFloat = a.a.a.a.c.Coding_Name + ((a.a.njj1 != null && a.a.njj1.StrKol != "" && a.a.njj1.StrKol != null) ? " - " + a.a.njj1.StrKol : ""),
                                                                                                Tozihat = a.a.a.a.d.AccountingDocDetail_Description,
                                                                                                Radif = a.a.a.a.d.AccountingDocDetail_Radif
                                                                                            }).ToList();
                    }
                }
            }
        }

        public class csDetailDocument
        {
            public long CodingHesab { get; set; }
            public string Group { get; set; }
            public string Kol { get; set; }
            public string Moein { get; set; }
            /// <summary>
            /// The customer name, or an empty string when no active customer matched; Group, Kol,
            /// Moein and FloatCode instead become null when no float code matched.
            /// </summary>
            public string Tafzili1 { get; set; }
            public string Tafzili2 { get; set; }
            public string NameHesab { get; set; }
            /// <summary>
            /// The coding name, with " - " and StrKol appended only when a float code matched and
            /// its StrKol is non-empty. For example, "Cash" with StrKol "12" gives "Cash - 12", and
            /// with no float code it gives "Cash".
            /// </summary>
            public string NameHesab_PrimaryFloat { get; set; }
            public string FloatCode { get; set; }
            /// <summary>
            /// Taken from AccountingDocDetail_EstimateDepartment when that converts to more than
            /// zero, otherwise 0. For example, 250 gives 250, while -40 gives 0.
            /// </summary>
            public decimal MabBedehkar { get; set; }
            /// <summary>
            /// Same rule applied to AccountingDocDetail_EstimateOwe.
            /// </summary>
            public decimal MabBestankar { get; set; }
            public string Tozihat { get; set; }
            public int Radif { get; set; }
            public DateTime? Tarikh { get; set; }
            public int? IDSanad { get; set; }
            public int? ReferID { get; set; }
            public decimal? ShomareSanad { get; set; }
        }
    }
}
