/*
 * Reads report metadata and stored report files from the attachment data context returned by
 * GetContaxt().GetContaxta(6). Each method opens its own context for one query and returns
 * materialized results. On any exception a method passes it to ClassExceptions.exeption and
 * returns null, so callers must treat null as failure, not as an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using DatabaseContext = SharedDLL.DatabaseContext;


namespace DataBase.GetFromDatabase
{
    public class GetLoadPrint
    {
        public List<Refer_Report> LoadReferReport()
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    // ToList runs the query before the using block disposes the context, so the
                    // returned list can still be read afterward.
                    var list = dc.Refer_Reports.ToList();
                    return list;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        public ReportFile LoadPishFarz(int RepDetReportId)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    // A file qualifies only if it is flagged as the default for the given report.
                    // With several such rows FirstOrDefault picks one in no stated order, and with
                    // none it returns null.
                    var item = dc.ReportFiles.Where(w => w.Report_ID == RepDetReportId && w.Report_isDefault == true).FirstOrDefault();

                    return item;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        public List<csAllReport> LoadAttackment()
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {

                    int Row = 1;

                    // The inner ToList loads the ordered ReportFiles, so the join with
                    // Refer_Reports and the projection run in memory. That is what lets the
                    // projection increment a local counter.
                    var li = (from Rep in
                                  ((from y in dc.ReportFiles
                                    orderby y.Report_Referid
                                    select y).ToList()
                                  )

                              join Refer in dc.Refer_Reports on Rep.Report_Referid equals Refer.Refer_ID
                              select new csAllReport
                              {
                                  // Row is captured and incremented once per joined row, numbering
                                  // rows 1, 2, 3 in the order the join yields them. The final
                                  // OrderBy is stable, so if the first two files share ReferId 4
                                  // they keep rows 1 and 2.
                                  row = Row++,
                                  Active = Rep.Report_Active ?? false,
                                  DateSet = Rep.Report_DateSet ?? DateTime.Now,
                                  Description = Rep.Report_Description ?? "",
                                  FileName = Rep.Report_FileName ?? "",
                                  IsDefault = Rep.Report_isDefault ?? false,
                                  Pri = Rep.Report_Pri ?? 0,
                                  ReferId = Rep.Report_Referid ?? 0,
                                  ReportFile = Rep.Report_File,
                                  ReportId = Convert.ToInt32 (Rep.Report_ID),
                                  Title = Rep.Report_Title,
                                  UserId = Rep.Report_USID ?? 0,
                                  AtfName = Refer.Refer_Title,
                              }).OrderBy(x => x.ReferId).ToList();

                    return li;
                }
            }
            catch (Exception ex) { 
                ClassExceptions.exeption(ex); 
            }
            return null;
        }

    }
}
