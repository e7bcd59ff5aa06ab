/*
 * Stores, reads and removes attachment rows and report-file rows through LINQ to SQL. Most methods
 * open their own context from GetContaxta(6) in a using block; DeleteFileReportImport and
 * DeleteReportImport use the caller's context instead. Attachments are grouped by operation ID and
 * refer ID, and reports by refer ID, file name and priority. Report saves read their bytes through
 * GetDataFile, and EditFileAttach hands new items to SaveFileAttachment. Every method logs its
 * exceptions through ClassExceptions.exeption and falls back to an empty list, false, 0, null or
 * no change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_ControlClass.fld_ClassAttachmentFile
{
    public class ClassAttachmentFile
    {
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Inserts one row per item under the same OperationID and ReferID and writes them all with
        /// a single SubmitChanges. LINQ to SQL runs that call in a transaction, so the batch is
        /// stored whole or not at all. Unlike the single-file overload, this one skips TitleID and
        /// leaves each item's idAttach at 0.
        /// </summary>
        public void SaveFileAttachment(List<csFileAttach> lstfile, int OperationID, int ReferID)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    if (lstfile.Count > 0)
                    {
                        foreach (var item in lstfile)
                        {
                            AttachmentFile AttFile = new AttachmentFile();
                            AttFile.Attachment_DateSet = System.DateTime.Now;
                            AttFile.Attachment_File = item.FileBinary;
                            AttFile.Attachment_FileExtention = item.FileExtention;
                            AttFile.Attachment_OperationID = OperationID;
                            AttFile.Attachment_ReferID = ReferID;
                            AttFile.Attachment_Title = item.Description;
                            AttFile.Attachment_FileName = item.FileName;
                            AttFile.Attachment_USID = SharedClassStatic.USID;
                            dbCon.AttachmentFiles.InsertOnSubmit(AttFile);
                        }
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saves one file, including its TitleID, then copies the new row's key into
        /// FileAtt.idAttach. The caller can then pass the object to EditFileAttach or pass the ID
        /// to DeleteFileAttach.
        /// </summary>
        public void SaveFileAttachment(csFileAttach FileAtt, int OperationID, int ReferID)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    AttachmentFile AttFile = new AttachmentFile();
                    AttFile.Attachment_DateSet = System.DateTime.Now;
                    AttFile.Attachment_File = FileAtt.FileBinary;
                    AttFile.Attachment_FileExtention = FileAtt.FileExtention;
                    AttFile.Attachment_OperationID = OperationID;
                    AttFile.Attachment_ReferID = ReferID;
                    AttFile.Attachment_Title = FileAtt.Description;
                    AttFile.Attachment_FileName = FileAtt.FileName;
                    AttFile.Attachment_FileTitleID = FileAtt.TitleID;
                    AttFile.Attachment_USID = SharedClassStatic.USID;
                    dbCon.AttachmentFiles.InsertOnSubmit(AttFile);
                    dbCon.SubmitChanges();
                    // Read only after SubmitChanges, because that call loads the values produced
                    // by the insert back into AttFile.
                    FileAtt.idAttach = AttFile.Attachment_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns every attachment that matches both IDs. Only Description, FileBinary,
        /// FileExtention, FileName and idAttach are filled. On any error the list comes back empty,
        /// because lstAttach is replaced only after the whole projection succeeds.
        /// </summary>
        public List<csFileAttach> LoadFileAttach(int idOperation, int ReferID)
        {
            List<csFileAttach> lstAttach = new List<csFileAttach>();
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    var qs = dbCon.AttachmentFiles.Where(w => w.Attachment_OperationID == idOperation && w.Attachment_ReferID == ReferID).ToList();
                    lstAttach = (from at in qs
                                 select new csFileAttach
                                 {
                                     Description = at.Attachment_Title,
                                     FileBinary = at.Attachment_File,
                                     FileExtention = at.Attachment_FileExtention,
                                     FileName = at.Attachment_FileName,
                                     idAttach = at.Attachment_ID
                                 }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstAttach;
        }
        /// <summary>
        /// Writes the attachment bytes to a new file in a themp folder under the current directory,
        /// then passes the path to Process.Start, which opens it with the program associated with
        /// its extension. The name combines "file", a new GUID and a random int, so repeated opens
        /// do not collide. The written file is left in place.
        /// </summary>
        public void OpenFile(csFileAttach fileAttach)
        {
            try
            {
                Guid filrGuid = Guid.NewGuid();
                string File_FilePath_Guid = "file" + filrGuid + new Random().Next();

                if (!System.IO.Directory.Exists(Environment.CurrentDirectory + "\\themp"))
                {
                    System.IO.Directory.CreateDirectory(Environment.CurrentDirectory + "\\themp");
                }
                Byte[] bytes = new Byte[fileAttach.FileBinary.Length];
                bytes = fileAttach.FileBinary.ToArray();
                // FileExtention is appended as is, so it must include the leading dot. With ".pdf"
                // the path ends in the random number followed by .pdf. FileMode.Create would
                // overwrite an existing file of that name.
                System.IO.FileStream stream = new System.IO.FileStream(Environment.CurrentDirectory + "\\themp\\" + File_FilePath_Guid + fileAttach.FileExtention, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                System.Diagnostics.Process.Start(Environment.CurrentDirectory + "\\themp\\" + File_FilePath_Guid + fileAttach.FileExtention);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// An unknown ID finds no row, so nothing is deleted.
        /// </summary>
        public void DeleteFileAttach(int idAttachFile)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    AttachmentFile att = dbCon.AttachmentFiles.Where(w => w.Attachment_ID == idAttachFile).FirstOrDefault();
                    if (att != null)
                    {
                        dbCon.AttachmentFiles.DeleteOnSubmit(att);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Items with a nonzero idAttach are existing rows: their date, operation ID, refer ID,
        /// title and user are overwritten and their bytes are kept. Items with ID 0 are inserted
        /// through SaveFileAttachment. A nonzero ID with no matching row is skipped. The method
        /// returns true once both steps have run, even if the insert logged its own error.
        /// </summary>
        public bool EditFileAttach(List<csFileAttach> lstfile, int OperationID, int ReferID, bool IsReport = false)
        {
            bool boolEdit = false;
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    foreach (var item in lstfile.Where(w => w.idAttach != 0).ToList())
                    {
                        AttachmentFile Acc_AccountListSpecial = dbCon.AttachmentFiles.Where(w => w.Attachment_ID == item.idAttach).FirstOrDefault();
                        if (Acc_AccountListSpecial != null)
                        {
                            Acc_AccountListSpecial.Attachment_DateSet = DateTime.Now;
                            Acc_AccountListSpecial.Attachment_OperationID = OperationID;
                            Acc_AccountListSpecial.Attachment_ReferID = ReferID;
                            Acc_AccountListSpecial.Attachment_Title = item.Description;
                            Acc_AccountListSpecial.Attachment_USID = SharedClassStatic.USID;
                        }
                    }
                    // All updates are submitted together before any insert, and the inserts then
                    // use a separate context opened by SaveFileAttachment.
                    dbCon.SubmitChanges();
                    SaveFileAttachment(lstfile.Where(w => w.idAttach == 0).ToList(), OperationID, ReferID);
                    boolEdit = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return boolEdit;
        }
        /// <summary>
        /// Inserts the file at FileAddress as a new report row and returns its Report_ID, read
        /// after SubmitChanges. It returns 0 if anything throws, such as a ReferId that is not a
        /// number.
        /// </summary>
        public int SaveFileReport(bool Active, string Des, string FileAddress, string FileName, bool Default, string pri, string ReferId, string Title)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile rep = new ReportFile();
                    rep.Report_Active = Active;
                    rep.Report_DateSet = DateTime.Now;
                    rep.Report_Description = Des;
                    rep.Report_File = GetDataFile(FileAddress, FileName);
                    rep.Report_FileName = FileName;
                    rep.Report_isDefault = Default;
                    // An empty string becomes priority 1 and "3" becomes 3; text that is not a
                    // number throws, so the method returns 0.
                    rep.Report_Pri = Convert.ToInt32(pri == "" ? "1" : pri);
                    rep.Report_Referid = Convert.ToInt32(ReferId);
                    rep.Report_Title = Title;
                    rep.Report_USID = SharedClassStatic.USID;
                    dbCon.ReportFiles.InsertOnSubmit(rep);
                    dbCon.SubmitChanges();
                    return rep.Report_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
        /// <summary>
        /// Looks for the active row with the same refer ID and file name, picking the lowest
        /// priority. If one is found, it is deleted and replaced by a new row that takes the
        /// Default argument. With no match, the new row always has isDefault false. Only one match
        /// is replaced and any others remain. The method returns the new Report_ID, or 0 after an
        /// error or a failed delete.
        /// </summary>
        public int SaveFileReportImport(bool Active, string Des, string FileAddress, string FileName, bool Default, string pri, string ReferId, string Title)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile repTemp = dbCon.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == Convert.ToInt32(ReferId) && p.Report_FileName == FileName).OrderBy(p => p.Report_Pri).FirstOrDefault();
                    if (repTemp != null)
                    {
                        // Deletes repTemp, the matching report for this refer ID.
                        if (DeleteReportImport(repTemp, dbCon))
                        {
                            ReportFile rep = new ReportFile();
                            rep.Report_Active = Active;
                            rep.Report_DateSet = DateTime.Now;
                            rep.Report_Description = Des;
                            rep.Report_File = GetDataFile(FileAddress, FileName);
                            rep.Report_FileName = FileName;
                            rep.Report_isDefault = Default;
                            rep.Report_Pri = Convert.ToInt32(pri == "" ? "1" : pri);
                            rep.Report_Referid = Convert.ToInt32(ReferId);
                            rep.Report_Title = Title;
                            rep.Report_USID = SharedClassStatic.USID;
                            dbCon.ReportFiles.InsertOnSubmit(rep);
                            dbCon.SubmitChanges();
                            return rep.Report_ID;
                        }
                    }
                    else
                    {
                        ReportFile rep = new ReportFile();
                        rep.Report_Active = Active;
                        rep.Report_DateSet = DateTime.Now;
                        rep.Report_Description = Des;
                        rep.Report_File = GetDataFile(FileAddress, FileName);
                        rep.Report_FileName = FileName;
                        rep.Report_isDefault = false;
                        rep.Report_Pri = Convert.ToInt32(pri == "" ? "1" : pri);
                        rep.Report_Referid = Convert.ToInt32(ReferId);
                        rep.Report_Title = Title;
                        rep.Report_USID = SharedClassStatic.USID;
                        dbCon.ReportFiles.InsertOnSubmit(rep);
                        dbCon.SubmitChanges();
                        return rep.Report_ID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
            // Reached only when DeleteReportImport returned false, in which case nothing was
            // inserted.
            return 0;
        }
        /// <summary>
        /// Reads the whole file into a Binary and returns null after logging if the file cannot be
        /// opened or read. FileShare.ReadWrite allows reading a file that another process still has
        /// open for writing. FileName is a value parameter, so the name taken from FileInfo never
        /// reaches callers, and they store their own FileName argument.
        /// </summary>
        public System.Data.Linq.Binary GetDataFile(string filePath, string FileName)
        {
            System.Data.Linq.Binary data = null;
            FileName = "";
            try
            {
                using (System.IO.FileStream myfileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    byte[] imgByteArr = new byte[myfileStream.Length];
                    System.IO.FileInfo finfo = new System.IO.FileInfo(filePath);
                    FileName = finfo.Name;
                    int length = myfileStream.Read(imgByteArr, 0, imgByteArr.Length);
                    data = new System.Data.Linq.Binary(imgByteArr);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return data;
        }
        /// <summary>
        /// Overwrites every stored field of report Id except isDefault, reading the bytes from
        /// FileAddress again. An Id with no row leaves rep null, so the first assignment throws,
        /// the error is logged and nothing is saved.
        /// </summary>
        public void EditFileReport(bool Active, string Des, string FileAddress, string FileName, string pri, string ReferId, string Title, int Id)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile rep = dbCon.ReportFiles.Where(p => p.Report_ID == Id).FirstOrDefault();
                    rep.Report_Active = Active;
                    rep.Report_DateSet = DateTime.Now;
                    rep.Report_Description = Des;
                    rep.Report_File = GetDataFile(FileAddress, FileName);
                    rep.Report_FileName = FileName;
                    rep.Report_Pri = Convert.ToInt32(pri == "" ? "1" : pri);
                    rep.Report_Referid = Convert.ToInt32(ReferId);
                    rep.Report_Title = Title;
                    rep.Report_USID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// An id with no row passes null to DeleteOnSubmit, which throws; the error is only logged.
        /// </summary>
        public void DeleteFileReport(int id)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile rep = dbCon.ReportFiles.Where(p => p.Report_ID == id).FirstOrDefault();
                    dbCon.ReportFiles.DeleteOnSubmit(rep);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Deletes the first report whose file name matches, whatever its refer ID. Because the
        /// delete submits the caller's context, any other changes pending in that context are
        /// written at the same time.
        /// </summary>
        public bool DeleteFileReportImport(string filename, SharedAttachmentDataBaseDataContext dbCon)
        {
            try
            {
                ReportFile rep = dbCon.ReportFiles.Where(p => p.Report_FileName == filename).FirstOrDefault();
                return DeleteReportImport(rep, dbCon);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        /// <summary>
        /// Marks rep for deletion and submits the caller's context immediately, returning true on
        /// success and false after logging an error. The context stays open, and disposing it is
        /// the caller's job.
        /// </summary>
        private bool DeleteReportImport(ReportFile rep, SharedAttachmentDataBaseDataContext dbCon)
        {
            try
            {
                dbCon.ReportFiles.DeleteOnSubmit(rep);
                dbCon.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        /// <summary>
        /// Renumbers priorities under one refer ID so report _idRep lands at position _Pri and the
        /// other reports take the remaining numbers in their current order. Example: with others A,
        /// B and C and _Pri 2, A gets 1; at i = 1 the chosen report gets 2 and temp becomes 2, so B
        /// gets 3 and C gets 4. A null or non-positive _Pri never matches, so the chosen report
        /// keeps its priority. A missing _idRep with _Pri inside the range throws and saves
        /// nothing.
        /// </summary>
        public void SaveSetOrderPrint(int? _Pri, int? _idRep, int RepDetReferId)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    List<ReportFile> ListReport = dbCon.ReportFiles.Where(w => w.Report_Referid == RepDetReferId && w.Report_ID != _idRep).ToList();
                    ReportFile TempReport = dbCon.ReportFiles.Where(w => w.Report_Referid == RepDetReferId && w.Report_ID == _idRep).FirstOrDefault();
                    ListReport = ListReport.OrderBy(p => p.Report_Pri).ThenBy(p => p.Report_ID).ToList();
                    int temp = 1;
                    for (int i = 0; i < ListReport.Count; i++)
                    {
                        // If _Pri is greater than the count of other reports, the chosen report's
                        // priority is set after the loop.
                        if (i + 1 == _Pri)
                        {
                            TempReport.Report_Pri = _Pri;
                            // Raising temp shifts every later report up by one, which leaves the
                            // chosen slot free.
                            temp++;
                        }
                        ListReport[i].Report_Pri = i + temp;
                    }
                    if (_Pri > ListReport.Count)
                        TempReport.Report_Pri = _Pri;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Works only on a row flagged as default. It replaces the file and file name, marks the
        /// row active, clears its description and stamps the date and user, while title and
        /// priority stay unchanged. A non-default or unknown ID leaves repTemp null, so the first
        /// assignment throws and the error is only logged.
        /// </summary>
        public void SavePishFarz(int RepDetReportId, csFileReport report)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(6) as SharedAttachmentDataBaseDataContext)
                {
                    ReportFile repTemp = dbCon.ReportFiles.Where(w => w.Report_ID == RepDetReportId && w.Report_isDefault == true).FirstOrDefault();
                    repTemp.Report_Active = true;
                    repTemp.Report_DateSet = DateTime.Now;
                    repTemp.Report_Description = "";
                    repTemp.Report_File = report.FileBinary;
                    repTemp.Report_FileName = report.FileName;
                    repTemp.Report_USID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
