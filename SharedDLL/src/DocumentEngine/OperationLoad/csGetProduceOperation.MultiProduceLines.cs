/*
 * Reads production records from the accounting data context and shapes them into list rows for
 * display. Each method opens its own context through GetContaxt with the same arguments and
 * disposes it when its using block ends. On any exception it reports through
 * ClassExceptions.exeption and returns null, so callers must treat null differently from an empty
 * list. GetEditProduce pages produce documents, GetAllMultiProduce lists multi-produce headers,
 * GetSearchLineSub builds one row per stage of a multi-produce header, and the last three fetch
 * single records by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Dynamic.Core;
using System.Windows;
using System.Windows.Forms;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.DatabaseContext;
using AccountingDataContext;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Returns one page of produce documents and passes the total number of matches out through
        /// rowCount. _FullCommand is a dynamic predicate string, with the start and end dates
        /// supplied as its parameters.
        /// </summary>
        public List<csProduceList> GetEditProduce(string _FullCommand, DateTime? _StartDate, DateTime? _EndDate, int initialRow, int _CountRow,
            List<csCustomer> lstCus, List<csProduct> lstProduct, out int rowCount)
        {
            List<ProduceDocDetail> lstSiteExchange = new List<ProduceDocDetail>();
            rowCount = 0;

            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The count runs the same two filters but without Skip/Take, so rowCount is
                    // the full match total a pager needs. For example, with 57 matches, initialRow
                    // 20 and _CountRow 10, rowCount is 57 and the list holds at most 10 rows.
                    rowCount = l.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false)
                            .Where(_FullCommand , _StartDate, _EndDate).Count();

                    // The query is built in the same way as the count, so both see the same set of
                    // non-recycled headers before paging is applied.
                    var lstFinal = l.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false).
                            Where(_FullCommand, _StartDate, _EndDate).AsQueryable()
                                .Skip(initialRow).Take(_CountRow)
                                 .Select(p=> new csProduceList() 
                                 {
                                    DateCreate= p.ProduceDocHeader_Date.Value.Date,
                                    Title = (string.IsNullOrWhiteSpace(p.ProduceDocHeader_Description) )?"سند تولید  "+p.ProduceDocHeader_ID.ToString():
                                     "سند تولید  "+p.ProduceDocHeader_ID.ToString()+" "+"به شرح"+" "+p.ProduceDocHeader_Description ,
                                    id = p.ProduceDocHeader_ID ,
                                    CodeDocManually = p.ProduceDocHeader_CodeDocManually != null ? p.ProduceDocHeader_CodeDocManually.Value : 0,
                                    id_str = p.ProduceDocHeader_ID.ToString(),

                                    Amount = 0,

                                 }).ToList();

                    return lstFinal;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }


        /// <summary>
        /// Returns every non-recycled multi-produce header as a top-level row with Level 0. An
        /// empty table gives an empty list; only an exception gives null.
        /// </summary>
        public List<csProduceList> GetAllMultiProduce()
        {
            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    List<csProduceList> lstReturn = new List<csProduceList>();

                    var data = l.MultiProduceHeaders.Where(w => w.MultiProduceHeader_Recycle == false).ToList();
                    if (data.Count > 0)
                    {
                        // The date is cut to its date part, and the header title is copied
                        // unchanged.
                        lstReturn = data.Select(h => new csProduceList() { Level = 0, id = h.MultiProduceHeader_ID, DateCreate = h.MultiProduceHeader_DateSet.Value.Date , Title = h.MultiProduceHeader_Title }).ToList();
                    }
                    return lstReturn;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Builds one row per stage of multi-produce header _idMain. Each row carries its parent
        /// stages, the start date from line _IDLine's usage record, and the sub-line produce
        /// details. The header id found is passed out through mulProduceidPub.
        /// </summary>
        public List<csListMultiProduc> GetSearchLineSub(int _idMain, int? _IDLine, out int mulProduceidPub)
        {
            // Set before the try so the out value is 0 when a failure skips the assignment below.
            mulProduceidPub = 0;
            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<csListMultiProduc> lsReturn = new List<csListMultiProduc>();

               
                    MultiProduceHeader MulHeder = l.MultiProduceHeaders.Where(w => w.MultiProduceHeader_ID == _idMain).FirstOrDefault();
                    // These usage records belong to production line _IDLine. Each one is later
                    // matched to a stage by its stage id.
                    var lineProduceuses = l.LineProduceUses.Where(w => w.LineProduceUse_LineProduceID == _IDLine).ToList();
                    var multiProduceDetails = l.MultiProduceDetails.Where(w => w.MultiProduceDetail_MulProdHeaderID == MulHeder.MultiProduceHeader_ID).ToList();

                    var multiProduceNavigation = l.MultiProduceNavigations.Where(w => w.MultiProduceNavigation_MulProHeaderID == MulHeder.MultiProduceHeader_ID).ToList();
                    mulProduceidPub = MulHeder.MultiProduceHeader_ID;
                    // Both tables are loaded into memory and joined there, keeping only produce
                    // headers that some stage of this header refers to.
                    var producHedde = l.ProduceHeaders.ToList().Join(multiProduceDetails,ph=> ph.ID, m=>m.MultiProduceDetail_ProduceHeaderID,(ph,m)=>ph).ToList();
                    var produceDetail = l.ProduceDetails.ToList().Join(producHedde,pd=>pd.ProduceDetail_HeaderID,ph=> ph.ID, (pd,ph)=>pd).ToList();
                    foreach (var item in multiProduceDetails)
                    {
                        csListMultiProduc liee = new csListMultiProduc();
                        liee.Titlemul = item.MultiProduceDetail_Title;
                        liee.CodeItem = item.MultiProduceDetail_ID;
                        liee.ParantCodeItem = new List<csListMultiProduc.Parentlist>();

                        // Selects the navigation records whose target is this stage. The source of
                        // each one is a parent stage.
                        var lstNav = multiProduceDetails.Where(w => w.MultiProduceDetail_ID == item.MultiProduceDetail_ID).ToList().Join(multiProduceNavigation, pd => pd.MultiProduceDetail_ID, N => N.MultiProduceNavigation_ToMulProDetsailID, (pd, N) => N).ToList();
                        foreach (MultiProduceNavigation _N in lstNav)
                        {
                            csListMultiProduc.Parentlist temp = new csListMultiProduc.Parentlist();
                            // A null source stage id is stored as 0, which then matches no stage,
                            // so parentObj is null and no title is appended for it.
                            temp.PerentCodeItem = _N.MultiProduceNavigation_FromMulProDetailID ?? 0;
                            liee.ParantCodeItem.Add(temp);
                            var parentObj = multiProduceDetails.Where(u => u.MultiProduceDetail_ID == temp.PerentCodeItem).FirstOrDefault();
                            // Parent titles are added to Descripion with a trailing comma each.
                            // For example, parents titled Cut and Paint give "Cut,Paint,".
                            if (parentObj != null)
                                liee.Descripion += parentObj.MultiProduceDetail_Title + ",";
                        }

                        // Uses only the first usage record for this stage on the chosen line.
                        LineProduceUse start = lineProduceuses.Where(w => w.LineProduceUse_MultiProdDetailID == item.MultiProduceDetail_ID).FirstOrDefault();

                        // The start date is copied only when that record's status is 1. Otherwise
                        // datetimes keeps its default.
                        if (start != null && start.LineProduceUse_Status == 1)
                        {
                            liee.datetimes = start.LineProduceUse_Date;
                        }

                        List<csListMultiProduc.Childlist> Resulttrins = new List<csListMultiProduc.Childlist>();

                        var produceHeader = producHedde.Where(w => w.ID == item.MultiProduceDetail_ProduceHeaderID).FirstOrDefault();
                        // If no produce header joined for this stage, produceHeader is null and
                        // obj keeps its default.
                        if (produceHeader != null)
                            liee.obj = GetlistProduceDetailSubLine(produceHeader.ID);
                        lsReturn.Add(liee);
                    }
                    return lsReturn;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Returns the first usage record matching both the stage id and the line id, or null if no
        /// record matches.
        /// </summary>
        public LineProduceUse GetLineProduceUses(int? _code, int? IDLine)
        {
            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    LineProduceUse stsql = l.LineProduceUses.Where(w => w.LineProduceUse_MultiProdDetailID == _code && w.LineProduceUse_LineProduceID == IDLine).FirstOrDefault();
                    return stsql;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the stage record with id _code, or null if none has that id.
        /// </summary>
        public MultiProduceDetail Getlineheader(int? _code)
        {
            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var stsql = l.MultiProduceDetails.Where(w => w.MultiProduceDetail_ID == _code).FirstOrDefault();
                    return stsql;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the produce document header with id DocId, or null if none has that id.
        /// </summary>
        public ProduceDocHeader Getdocline(int? DocId)
        {
            try
            {
                using (var l = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var stsql = l.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == DocId).FirstOrDefault();
                    return stsql;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

    }
}
