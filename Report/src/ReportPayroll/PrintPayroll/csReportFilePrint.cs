/*
 * Loads the active report templates attached to one reference id from the database, writes each to
 * disk through CreateStimul and returns one description per template. csReportFilePrint carries
 * the title, the generated .mrt file name and the id, plus a ready-made button when files go to
 * the default folder. Tag is built the same way as the file name CreateStimul writes, so a caller
 * can pass Tag straight to csPrintPreparePayroll to open that template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Data.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace ReportPayroll.PrintPayroll
{
    public class csReportFilePrint
    {
        private readonly csLanguageManage Lang = new csLanguageManage();
        public string FileTitle { get; set; }//عنوان فایل گزارش (به فارسی)
        public string Tag { get; set; }//نام فایل گزارش (به لاتین)
        public int? ReportID { get; set; }//آیدی فایل گزارش در بانک اطلاعاتی
        public Button pButton { get; set; }//دکمه مخصوص برای گزارشات
    }
    /// <summary>
    /// برای گرفتن فایل های گزارشات و بابت ایجاد مناسب را اماده می کند
    /// </summary>
    public class GetPrintPayroll
    {
        /// <summary>
        /// atf selects templates by Report_Referid; a non-empty AddressFile sends the files there
        /// and leaves out the buttons.
        /// </summary>
        public List<csReportFilePrint> GetPrintFile(int? atf, string AddressFile = "", int referID = 0)
        {
            List<csReportFilePrint> list = new List<csReportFilePrint>();
            try
            {
                using (SharedAttachmentDataBaseDataContext db = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    // Only active rows are taken, ordered by Report_Pri, so the returned list and
                    // its buttons follow that priority.
                    List<AccountingDataContext.ReportFile> ReportFile = (from p in db.ReportFiles
                                                             where p.Report_Active == true && p.Report_Referid == atf
                                                             orderby p.Report_Pri
                                                             select p).ToList();
                    List<Button> listbtn = new List<Button>();
                    foreach (AccountingDataContext.ReportFile item in ReportFile)
                    {
                        // With an address the caller gets data only. Without one, each entry also
                        // gets a button whose Tag is the file name and whose Uid is the report id,
                        // so a click handler can find both.
                        if (!string.IsNullOrEmpty(AddressFile))
                        {
                            list.Add(new csReportFilePrint
                                     {
                                         FileTitle = item.Report_Title,
                                         Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                                         ReportID = item.Report_ID
                                     }
                                     );
                        }
                        else
                        {
                            list.Add(new csReportFilePrint
                            {
                                FileTitle = item.Report_Title,
                                Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                                ReportID = item.Report_ID,
                                pButton = new Button
                                {
                                    Content = item.Report_Title,
                                    Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                                    Uid = item.Report_ID.ToString(),
                                    Background = null,
                                    MinWidth = 165,
                                    BorderBrush = null
                                }
                            });
                        }
                        // The entry is added before its file is written, so if this call throws,
                        // the returned list can include one template that was not saved.
                        csCreatestimulPayroll.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File, AddressFile);
                    }

                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

            // After an exception the list holds the entries gathered before the failure, not an
            // empty list.
            return (list);

        }

    }
}
