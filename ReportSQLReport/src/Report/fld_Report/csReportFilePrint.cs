/*
 * Reads report template rows from the ReportFiles table of the data context returned by
 * GetContaxta(6, "") and turns them into csReportFilePrint entries. Each entry carries a title, a
 * tag built from the stored file name and ID, the ID and, for on-screen use, a WPF Button. The
 * listing methods also pass each template's file name, ID and stored binary, together with
 * AddressFile, to csHeaderReport.CreateStimul or CreateStimulExport. Other methods load templates
 * from Reporting and insert them, or delete rows. Every method opens and disposes its own context,
 * so no state carries between calls. All methods but GetPrintFile_With_printID catch any
 * exception, hand it to ClassExceptions.exeption and return what they had built so far, or
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Dictionary;
using System.Data;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.fld_Report
{
    /// <summary>
    /// Instances serve both as the object whose methods run the queries and as the result items
    /// those methods return.
    /// </summary>
    public class csReportFilePrint
    {
        private csLanguageManage Lang = new csLanguageManage();
        #region Properties

        /// <summary>
        /// Display title copied from Report_Title.
        /// </summary>
        public string FileTitle { set; get; }
        /// <summary>
        /// Key naming the template: the file name before its first dot plus the ID plus ".mrt",
        /// except in GetExportFile, which uses the stored file name unchanged.
        /// </summary>
        public string Tag { set; get; }
        public int? ReportID { set; get; }
        /// <summary>
        /// Null for entries that GetPrintFile builds when AddressFile is non-empty.
        /// </summary>
        public Button pButton { set; get; }



        /// <summary>
        /// Returns the first row whose Report_ID equals id, active or not, or null when none
        /// matches; unlike the other methods it has no catch, so database errors reach the caller.
        /// </summary>
        public ReportFile GetPrintFile_With_printID(int id)
        {
            using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
            {
                ReportFile rf= db.ReportFiles.Where(p => p.Report_ID == id  ).FirstOrDefault();
                return rf;
            }
        }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Lists active templates whose Report_Referid equals atf, ordered by Report_Pri, and
        /// builds one entry per template. For six specific pairs of atf and referID, one more
        /// active template with a fixed Report_Referid is added; every other pair adds nothing.
        /// </summary>
        public List<csReportFilePrint> GetPrintFile(int? atf, string AddressFile = "", int referID=0)
        {
            List<csReportFilePrint> li = new List<csReportFilePrint>();
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6,"") as SharedAttachmentDataBaseDataContext)
                {
                    List<ReportFile> ListPrintFile =
                        db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf)
                          .OrderBy(p => p.Report_Pri).ToList();
                    // Only the first matching pair applies; if no active row has the extra
                    // Referid, FirstOrDefault gives null and the list stays as it was.
                    if (atf == 1 && referID==1)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 111).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            // Re-sorting moves the added template in among the others by
                            // Report_Pri; OrderBy is stable, so on a tie it stays after the rows
                            // that were already there.
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        } 
                    }
                    else if (atf == 1 && referID == 31)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 113).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        }
                    }
                    else if (atf == 1 && referID == 32)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 114).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        }
                    }
                    else if (atf == 1 && referID == 33)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 115).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        }
                    }
                    else if (atf == 2 && referID == 4)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 117).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        }
                    }
                    else if (atf == 21 && referID == 35)
                    {
                        ReportFile rf = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 116).FirstOrDefault();
                        if (rf != null)
                        {
                            ListPrintFile.Add(rf);
                            ListPrintFile = ListPrintFile.OrderBy(p => p.Report_Pri).ToList();
                        }
                    }


                    List<Button> li2 = new List<Button>();

                    // A Report_FileName with no dot makes IndexOf return -1 and Substring throw;
                    // the catch then ends the loop and the entries built so far are returned.
                    foreach (ReportFile reportFile in ListPrintFile)
                    {
                        {
                            // With an AddressFile the entry gets no button; without one it gets a
                            // Button whose Content, Tag and Uid mirror the title, tag and ID.
                            if (!string.IsNullOrEmpty(AddressFile))
                            {


                                // Example: Report_FileName "Invoice.mrt" with Report_ID 12 gives
                                // Tag "Invoice12.mrt"; "a.b.mrt" with ID 5 gives "a5.mrt", since
                                // only the text before the first dot is kept.
                                li.Add(new csReportFilePrint
                                {
                                    FileTitle = reportFile.Report_Title,
                                    Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) +
                                    reportFile.Report_ID + ".mrt",
                                    ReportID = reportFile.Report_ID,

                                });


                            }
                            else
                            {
                                li.Add(new csReportFilePrint
                                {
                                    FileTitle = reportFile.Report_Title,
                                    Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) +
                                    reportFile.Report_ID + ".mrt",
                                    ReportID = reportFile.Report_ID,
                                    pButton = new Button
                                    {
                                        Content = reportFile.Report_Title,
                                        Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) + reportFile.Report_ID + ".mrt",
                                        Uid = reportFile.Report_ID.ToString(),
                                        Background = null,
                                        MinWidth = 165,
                                        BorderBrush = null

                                    }
                                });

                            }
                            // Runs for every template in both branches, after its entry has been
                            // added, so if this call throws, that entry is still in the returned
                            // list.
                            csHeaderReport.CreateStimul(reportFile.Report_FileName.ToString(), reportFile.Report_ID.ToString(), reportFile.Report_File, AddressFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return li;
        }

        /// <summary>
        /// Looks up each ID in ListPrintID with its own query, so the result follows the list's
        /// order and a repeated ID gives a repeated entry. Tags here are the stored file names
        /// unchanged, and the buttons have no Uid.
        /// </summary>
        public List<csReportFilePrint> GetExportFile(List<int> ListPrintID, string AddressFile = "")
        {
            List<csReportFilePrint> li = new List<csReportFilePrint>();
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    foreach (int item in ListPrintID)
                    {
                        // Report_ID is matched exactly, so ordering by Report_Pri only matters if
                        // more than one active row shares that ID.
                        ReportFile rf = db.ReportFiles
                              .Where(p => p.Report_Active == true && p.Report_ID == item)
                              .OrderBy(p => p.Report_Pri).FirstOrDefault();


                        List<Button> li2 = new List<Button>();

                        // When no active template has this ID, rf is null and that ID is skipped;
                        // the IDs after it are still processed.
                        if (rf == null) continue;
                        li.Add(new csReportFilePrint
                        {
                            FileTitle = rf.Report_Title,
                            Tag = rf.Report_FileName,
                            ReportID = rf.Report_ID,
                            pButton = new Button
                            {
                                Content = rf.Report_Title,
                                Tag = rf.Report_FileName,
                                Background = null,
                                MinWidth = 165,
                                BorderBrush = null

                            }
                        });

                        // Same arguments in the same order as the CreateStimul call in
                        // GetPrintFile, but this one calls CreateStimulExport.
                        csHeaderReport.CreateStimulExport(rf.Report_FileName.ToString(), rf.Report_ID.ToString(), rf.Report_File, AddressFile);

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return li;
        }

        /// <summary>
        /// Inserts one new active, default row for each template returned by
        /// Reporting.GetReportFile, with Report_USID and Report_Pri set to 1 and the current time.
        /// Existing rows stay in place, so a template already stored gets a second row unless
        /// DeleteReportFiles has run first.
        /// </summary>
        public void ResetReportFiles()
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    Reporting r = new Reporting();
                    List<csFileReport> lifile = r.GetReportFile();

                    List<ReportFile> lireport = lifile.Select(item => new ReportFile
                                {
                                    Report_Active = true,
                                    Report_DateSet = DateTime.Now,
                                    Report_File = item.FileBinary,
                                    Report_FileName = item.FileName,
                                    Report_isDefault = true,
                                    Report_Referid = item.ReferReport,
                                    Report_Title = item.Title,
                                    Report_USID = 1,
                                    Report_Pri = 1
                                }).ToList();



                    db.ReportFiles.InsertAllOnSubmit(lireport);
                    // All inserts go through one SubmitChanges; if it throws, the exception is
                    // caught and the method returns without telling the caller.
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds only the templates whose FileName matches no Report_FileName already in the table,
        /// active or not. Existing rows are not changed, so a template with new content under an
        /// old name is not updated.
        /// </summary>
        public void UpdateReportFiles()
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    Reporting r = new Reporting();
                    List<csFileReport> lifile = r.GetReportFile();
                    // The whole table is loaded and names are compared in memory, with one Any
                    // scan over it for each template from Reporting.
                    List<ReportFile> ListReport = db.ReportFiles.ToList();
                    List<Refer_Report> rList = db.Refer_Reports.ToList();

                    List<ReportFile> InsertListReport = lifile.Where(p =>
             ListReport.Any(p2 => p2.Report_FileName == p.FileName) == false).Select(item => new ReportFile
                 {
                     Report_Active = true,
                     Report_DateSet = DateTime.Now,
                     Report_File = item.FileBinary,
                     Report_FileName = item.FileName,
                     Report_isDefault = true,
                     Report_Referid = item.ReferReport,
                     Report_Title = item.Title,
                     Report_USID = 1,
                     Report_Pri = 1
                 }).ToList();


                    db.ReportFiles.InsertAllOnSubmit(InsertListReport);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one row from Reporting.GetReport for the given name and inserts it with the same
        /// defaults as ResetReportFiles; an older row with that name is not removed here.
        /// </summary>
        public void ResetReportFile(string _reportName)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    Reporting r = new Reporting();
                    csFileReport file = r.GetReport(_reportName);


                    ReportFile report = new ReportFile
                    {
                        Report_Active = true,
                        Report_DateSet = DateTime.Now,
                        Report_File = file.FileBinary,
                        Report_FileName = file.FileName,
                        Report_isDefault = true,
                        Report_Referid = file.ReferReport,
                        Report_Title = file.Title,
                        Report_USID = 1,
                        Report_Pri = 1
                    };



                    db.ReportFiles.InsertOnSubmit(report);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads every row, inactive ones included, and deletes them all in one submit.
        /// </summary>
        public void DeleteReportFiles()
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    List<ReportFile> lireport = db.ReportFiles.ToList();

                    db.ReportFiles.DeleteAllOnSubmit(lireport);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Single throws when no row or more than one row has this file name; the exception is
        /// caught, so nothing is deleted and the caller is not told.
        /// </summary>
        public void DeleteReportFile(string FileName)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile lireport = db.ReportFiles.Single(y => y.Report_FileName == FileName);

                    db.ReportFiles.DeleteOnSubmit(lireport);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the active stored template for atf and filename with the lowest Report_Pri. When
        /// there is none, it returns a new ReportFile built from the file at AddressFile; that row
        /// is never inserted or submitted here, so the caller must do that to keep it.
        /// </summary>
        public ReportFile GetPrintFileCheck(int? atf, string filename, string AddressFile = "")
        {

            try
            {

                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {

                    // Read up front only for its Refer_Title, which becomes the title of a newly
                    // built row.
                    Refer_Report r = db.Refer_Reports.Where(w => w.Refer_ID == atf).FirstOrDefault();

                    ReportFile report = db.ReportFiles
                       .Where(p => p.Report_Active == true && p.Report_Referid == atf && p.Report_FileName == filename)
                       .OrderBy(p => p.Report_Pri).FirstOrDefault();
                    if (report != null) return report;
                    else
                    {
                        // Max over an empty set yields null, so the ?? gives 1. Example: active
                        // priorities 1 and 3 give pri 3 and the new row gets Report_Pri 4; with no
                        // active rows for atf, it gets 2.
                        int pri = db.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).Max(p => p.Report_Pri) ?? 1;

                        // Convert.ToInt32 turns a null atf into 0 for Report_Referid; Report_USID
                        // comes from SharedClassStatic.USID rather than the fixed 1 used by the
                        // insert methods.
                        ReportFile rf = new ReportFile()
                        {
                            Report_Active = true,
                            Report_DateSet = DateTime.Now,
                            Report_Description = AddressFile,
                            Report_File = (new ClassAttachmentFile()).GetDataFile(AddressFile, filename),
                            Report_FileName = filename,
                            Report_isDefault = true,
                            Report_Pri = pri + 1,
                            Report_Referid = Convert.ToInt32(atf),
                            Report_Title = r.Refer_Title,
                            Report_USID = SharedClassStatic.USID
                        };
                        return rf;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Lists the active template rows whose Report_ID equals printID, with the same tag format
        /// as GetPrintFile. Every entry gets a button, those buttons have no Uid, and no extra
        /// template is added.
        /// </summary>
        public List<csReportFilePrint> GetPrintFileSetting(int? printID, string AddressFile = "")
        {
            List<csReportFilePrint> li = new List<csReportFilePrint>();
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    List<ReportFile> ListPrintFile =
                        db.ReportFiles.Where(p => p.Report_Active == true && p.Report_ID == printID)
                          .OrderBy(p => p.Report_Pri).ToList();




                    List<Button> li2 = new List<Button>();

                    foreach (ReportFile reportFile in ListPrintFile)
                    {
                        {
                            li.Add(new csReportFilePrint
                            {
                                FileTitle = reportFile.Report_Title,
                                Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) +
                                reportFile.Report_ID + ".mrt",
                                ReportID = reportFile.Report_ID,
                                pButton = new Button
                                {
                                    Content = reportFile.Report_Title,
                                    Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) + reportFile.Report_ID + ".mrt",
                                    Background = null,
                                    MinWidth = 165,
                                    BorderBrush = null

                                }
                            });
                            csHeaderReport.CreateStimul(reportFile.Report_FileName.ToString(), reportFile.Report_ID.ToString(),
                                         reportFile.Report_File, AddressFile);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return li;
        }

        #endregion Methodes
    }
}
