/*
 * Loads report templates embedded as manifest resources under the Report.fld_ReportFiles prefix
 * and turns each one into a csFileReport holding its bytes, its short file name, an integer
 * reference and a display title. Each of the three public loaders follows the same path. It reads
 * the resource stream through GetFileBinary, writes the bytes to a RepFile folder under the
 * current directory, and loads that copy with a Stimulsoft StiReport to read its ReportAuthor
 * field. It keeps the entry only when that field is non-empty and parses as an integer, and
 * SetReportTitle supplies the title from the short file name. RepFile is shared scratch space: it
 * must already exist, and a loader that reaches its cleanup step empties it.
 */
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Report {
    /// <summary>
    /// The class holds no fields, so each call builds its result from scratch and no state carries
    /// between calls except the files in the RepFile folder on disk.
    /// </summary>
    public class Reporting {
        /// <summary>
        /// Returns one csFileReport for every embedded template that loads and carries a numeric
        /// ReportAuthor. A template that fails anywhere along the way is left out with no signal,
        /// so the list can be shorter than the number of resources, or empty.
        /// </summary>
        public List<csFileReport> GetReportFile() {
            // Filled in the order GetManifestResourceNames returns the names. Callers get an empty
            // list rather than null when nothing qualifies.
            List<csFileReport> csFileReportList = new List<csFileReport>();
            // This outer try guards only the setup and the cleanup after the loop; failures inside
            // the per-item try below never reach it.
            try {
                Assembly MyAssembly = Assembly.GetExecutingAssembly();
                // Manifest resource names join the default namespace, the folder and the file name
                // with dots, so this keeps only the templates embedded under fld_ReportFiles. For
                // example, Report.fld_ReportFiles.faktor1.mrt passes, and every other resource is
                // ignored.
                List<string> _lstAddress = GetType().Assembly.GetManifestResourceNames().Where(w => w.StartsWith("Report.fld_ReportFiles")).ToList();

                // Each resource gets its own try, so one unreadable or malformed template drops
                // only that entry and the loop moves on to the next.
                foreach (var name in _lstAddress) {
                    try {
                        // GetFileBinary reads this whole stream. A null stream would throw there
                        // and be caught below, which skips the entry.
                        Stream strFile = MyAssembly.GetManifestResourceStream(name);
                        csFileReport report = new csFileReport();
                        // The full template bytes are kept on the result, so a caller can use them
                        // without reading the scratch file, which is deleted later.
                        report.FileBinary = GetFileBinary(strFile);
                        // Strips the resource prefix to leave the short name, so
                        // Report.fld_ReportFiles.faktor1.mrt becomes faktor1.mrt. That short name
                        // is both the scratch file name and the key SetReportTitle switches on.
                        report.FileName = name.Replace("Report.fld_ReportFiles.", string.Empty);
                        // ToArray turns the Binary back into a byte array for FileStream.Write, so
                        // the file on disk holds exactly the bytes stored in FileBinary.
                        byte[] data = report.FileBinary.ToArray();
                        // Writes a temporary copy to CurrentDirectory\RepFile\<short name> and
                        // overwrites any file of that name. The path is built with backslashes,
                        // and the RepFile folder is not created here. If it is missing, the
                        // constructor throws and the entry is skipped.
                        FileStream fs = new FileStream(string.Format(@"{0}\RepFile\{1}", Environment.CurrentDirectory, report.FileName), FileMode.Create, FileAccess.Write);
                        fs.Write(data, 0, data.Length);
                        // Closing here flushes the written bytes to disk and releases the handle
                        // before StiReport opens the same path two lines down.
                        fs.Close();
                        // A new StiReport is created for each template, so nothing from one load
                        // carries over to the next.
                        StiReport r = new StiReport();
                        // fs.Name is the full path the stream was opened with, so the report is
                        // loaded from the copy just written.
                        r.Load(fs.Name);
                        // Templates whose ReportAuthor is empty are left out of the result. This
                        // field is the only source of the ReferReport value.
                        if (r.ReportAuthor != "") {
                            string abc = r.ReportAuthor;
                            // int.Parse accepts only an integer string: "12" gives ReferReport 12.
                            // Text that is not a number, or a value outside the int range, throws,
                            // and the catch below silently drops the template.
                            report.ReferReport = int.Parse(abc);
                            // A short name with no case in SetReportTitle gets an empty title, but
                            // the entry is still added.
                            report.Title = SetReportTitle(report.FileName);
                            // Only entries that reach this line are returned. The scratch file
                            // stays behind either way until the cleanup after the loop.
                            csFileReportList.Add(report);
                        }
                    }
                    catch (Exception) { }
                }
                // Every file in RepFile is deleted after the loop, not only the copies this call
                // wrote. If the folder does not exist, GetFiles throws and the outer catch returns
                // the list unchanged.
                string[] fileArray = Directory.GetFiles(string.Format(@"{0}\RepFile", Environment.CurrentDirectory));
                foreach (string filePath in fileArray) {
                    File.Delete(filePath);
                }
            }
            catch (Exception) { }

            // The list is complete before cleanup starts, so a failure while deleting files still
            // returns every qualifying entry.
            return csFileReportList;
        }
        /// <summary>
        /// Looks up one embedded template by its short file name, such as faktor1.mrt, using the
        /// same load-and-parse steps as GetReportFile. The comparison is exact and case-sensitive.
        /// When no template matches, or the match fails to load or has an empty or non-numeric
        /// ReportAuthor, the caller gets the freshly constructed instance from the next line rather
        /// than null. Callers must tell a found report from that empty instance by its fields.
        /// </summary>
        public csFileReport GetReport(string fileName) {
            // Starts as an empty instance and is replaced only when a matching template passes
            // every check.
            csFileReport csFileReportList = new csFileReport();
            try {
                Assembly MyAssembly = Assembly.GetExecutingAssembly();
                // Uses the same prefix filter as GetReportFile, so only templates under
                // fld_ReportFiles can be found by name.
                List<string> _lstAddress = GetType().Assembly.GetManifestResourceNames().Where(w => w.StartsWith("Report.fld_ReportFiles")).ToList();

                // Every listed resource is read into memory, even one whose name does not match,
                // because the name is compared only after GetFileBinary has run.
                foreach (var name in _lstAddress) {
                    try {
                        Stream strFile = MyAssembly.GetManifestResourceStream(name);
                        csFileReport report = new csFileReport();
                        report.FileBinary = GetFileBinary(strFile);
                        report.FileName = name.Replace("Report.fld_ReportFiles.", string.Empty);
                        // Only the matching entry is written to RepFile and loaded. Manifest
                        // resource names are unique within an assembly, so at most one entry
                        // passes this test.
                        if (report.FileName == fileName) {
                            byte[] data = report.FileBinary.ToArray();
                            FileStream fs = new FileStream(string.Format(@"{0}\RepFile\{1}", Environment.CurrentDirectory, report.FileName), FileMode.Create, FileAccess.Write);
                            fs.Write(data, 0, data.Length);
                            fs.Close();
                            StiReport r = new StiReport();
                            r.Load(fs.Name);
                            // Uses the same acceptance rule as GetReportFile: a non-empty
                            // ReportAuthor that parses as an integer, otherwise the catch below
                            // leaves the default in place.
                            if (r.ReportAuthor != "") {
                                string abc = r.ReportAuthor;
                                report.ReferReport = int.Parse(abc);
                                report.Title = SetReportTitle(report.FileName);
                                // The empty default is overwritten only after ReferReport and
                                // Title are both set, so a partly filled report is never returned.
                                csFileReportList = report;
                            }
                        }

                    }
                    catch (Exception) { }
                }
                // Clears the whole RepFile folder, as GetReportFile does, so a single lookup also
                // removes files that other calls left there.
                string[] fileArray = Directory.GetFiles(string.Format(@"{0}\RepFile", Environment.CurrentDirectory));
                foreach (string filePath in fileArray) {
                    File.Delete(filePath);
                }
            }
            catch (Exception) { }

            // Returns either the match or the empty default; the value is never null.
            return csFileReportList;

        }
        /// <summary>
        /// Builds reports from a caller-supplied list of full resource names, such as
        /// Report.fld_ReportFiles.faktor2.mrt, instead of scanning the assembly. There is no
        /// per-item try here. The first name that has no resource, fails to load or has a
        /// non-numeric ReportAuthor ends the loop through the outer catch. The remaining names are
        /// not processed, RepFile is not cleared, and the list built so far is returned. A null
        /// list gives an empty result the same way.
        /// </summary>
        public List<csFileReport> GetReportFileAddress(List<string> _Address) {
            List<csFileReport> csFileReportList = new List<csFileReport>();
            // This try wraps the whole loop, so its catch is the only handler for every step
            // below.
            try {
                Assembly MyAssembly = Assembly.GetExecutingAssembly();

                // Names are used as given and in the caller's order. A name listed twice produces
                // two entries with the same data.
                foreach (var name in _Address) {
                    // A name the assembly does not contain gives a null stream, which makes
                    // GetFileBinary throw and stops the whole loop.
                    Stream strFile = MyAssembly.GetManifestResourceStream(name);
                    csFileReport report = new csFileReport();
                    report.FileBinary = GetFileBinary(strFile);
                    // A name without the resource prefix keeps its full text as FileName. That
                    // text then matches no case in SetReportTitle, which is keyed on short names.
                    report.FileName = name.Replace("Report.fld_ReportFiles.", string.Empty);
                    byte[] data = report.FileBinary.ToArray();
                    // Makes the same scratch copy as the other loaders. It is closed before
                    // StiReport loads it from fs.Name.
                    FileStream fs = new FileStream(string.Format(@"{0}\RepFile\{1}", Environment.CurrentDirectory, report.FileName), FileMode.Create, FileAccess.Write);
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                    StiReport r = new StiReport();
                    r.Load(fs.Name);
                    // A template with an empty ReportAuthor is skipped without stopping the loop;
                    // only an exception ends the loop early.
                    if (r.ReportAuthor != "") {
                        string abc = r.ReportAuthor;
                        // A FormatException or OverflowException here jumps straight to the outer
                        // catch, which drops this name and all later ones.
                        report.ReferReport = int.Parse(abc);
                        report.Title = SetReportTitle(report.FileName);
                        csFileReportList.Add(report);
                    }

                }
                // Runs only when every name was processed without an exception.
                string[] fileArray = Directory.GetFiles(string.Format(@"{0}\RepFile", Environment.CurrentDirectory));
                foreach (string filePath in fileArray) {
                    File.Delete(filePath);
                }
            }
            catch (Exception) { }

            return csFileReportList;

        }

        /// <summary>
        /// Maps a template's short file name to a fixed display title through an exact,
        /// case-sensitive string switch. The key must include the .mrt extension and any spaces,
        /// parentheses, hyphens or ampersands exactly as they appear in the resource name, such as
        /// factorTTMS(A4).mrt or Orders&amp;PishFactorList_1.mrt. The method has no side effects
        /// and can be called on its own. A newly embedded template with no case here still comes
        /// back from the loaders, with an empty Title.
        /// </summary>
        public string SetReportTitle(string FileName) {
            // The fallback value for any name that has no case below.
            string abc = "";

            // Several different file names share the same title text, so a title alone does not
            // identify a template; FileName or ReferReport does.
            switch (FileName) {
                #region Common

                // Each case matches one short file name; a differently spelled or cased name such
                // as Faktor1.mrt matches nothing.
                case "faktor1.mrt":
                    abc = "صورتحساب فروش کالا و خدمات 1";
                    break;
                case "faktor2.mrt":
                    abc = "صورتحساب فروش کالا و خدمات 2";
                    break;
                case "faktor3.mrt":
                    abc = "فاکتور خرید / فروش  1";
                    break;
                case "faktor4.mrt":
                    abc = "صورتحساب فروش کالا و خدمات 3";
                    break;
                case "faktor5.mrt":
                    abc = "فاکتور خرید / فروش  (تاریخ تسویه)";
                    break;
                case "faktor6.mrt":
                    abc = "فاکتور خرید / فروش  2";
                    break;
                case "faktor7.mrt":
                    abc = "لیست اقلام فاکتور";
                    break;
                case "faktor8.mrt":
                    abc = "فاکتور خرید / فروش  3";
                    break;
                case "faktor10.mrt":
                    abc = "فاکتور خرید / فروش  5";
                    break;
                case "faktor11.mrt":
                    abc = "فیش پرینتر 1 ";
                    break;
                case "faktor12.mrt":
                    abc = "فیش پرینتر 2";
                    break;
                case "faktor13.mrt":
                    abc = "فیش پرینتر 3";
                    break;
                case "faktor14.mrt":
                    abc = "فاکتور همراه با تصاویر";
                    break;
                case "faktor15.mrt":
                    abc = "فاکتور چند واحدی";
                    break;
                case "faktor16.mrt":
                    abc = "افقی  A5";
                    break;
                case "faktor17.mrt":
                    abc = "عمودی  A5";
                    break;
                // The parentheses are part of the key, so this title applies only to a resource
                // named exactly factorTTMS(fishPrinter).mrt.
                case "factorTTMS(fishPrinter).mrt":
                    abc = "فاکتور مالیات - فیش پرینتر";
                    break;
                case "factorTTMS(A4).mrt":
                    abc = "فاکتور مالیات - A4";
                    break;
                case "daryaftPardakht_1.mrt":
                    abc = "عمودی 1 A4";
                    break;
                case "daryaftPardakht_2.mrt":
                    abc = "عمودی 2 A4";
                    break;

                case "daryaftPardakht_3.mrt":
                    abc = "عمودی 3 A4";
                    break;

                // This numbered family, like the other _N families below, gives each variant of a
                // report its own title. The suffix is just part of the text being matched.
                case "AccountingDocument_1.mrt":
                    abc = "سایز 14/85 * 21/6";
                    break;

                case "AccountingDocument_2.mrt":
                    abc = "افقی  A5";
                    break;

                case "AccountingDocument_3.mrt":
                    abc = "افقی  A4";
                    break;


                case "AccountingDocument_4.mrt":
                    abc = "عمودی A4";
                    break;


                case "AccountingDocument_5.mrt":
                    abc = "عمودی 2 A4 ";
                    break;


                case "SellBuyDocument2_1.mrt":
                    abc = "افقی 1 A4 ";
                    break;

                case "SellBuyDocument2_2.mrt":
                    abc = "افقی 2 A4 ";
                    break;

                case "SellBuyDocument2_3.mrt":
                    abc = "افقی 3 A4 ";
                    break;

                case "SellBuyDocument1_2.mrt":
                    abc = "شامل جزئیات";
                    break;

                case "SellBuyDocument1_4.mrt":
                    abc = "عمودی 1 A4 ";
                    break;

                case "BankOperation_2.mrt":
                    abc = "عمودی 2  A4 ";
                    break;

                case "AccountingBook_1.mrt":
                    abc = "عمودی   A4 ";
                    break;

                case "PersonCardex_1.mrt":
                    abc = "عمودی   A4 ";
                    break;

                case "PersonCardex_2.mrt":
                    abc = "شامل جزئیات  A4 ";
                    break;


                case "PersonCardexRemain_1.mrt":
                    abc = "افقی - مانده ماهیانه  A4 ";
                    break;


                case "CashPay_1.mrt":
                    abc = "دو ستونی  A4 ";
                    break;

                case "CashPay_2.mrt":
                    abc = "عمودی  A4 ";
                    break;

                case "CashPay_3.mrt":
                    abc = "سفارشی افقی";
                    break;


                // From here on the cases are packed as break-then-case on one line. The behaviour
                // is the same as one case per line, and every case still ends with its own break.
                case "CustomerPerformanceDetail_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "PayDiscount_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "AccountingDocumentList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "DocumentBook_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "DocumentReport_1.mrt":
                    abc = "افقی 1  A4 ";
                    break; case "DocumentReport_2.mrt":
                    abc = "افقی 2  A4 ";
                    break; case "EditBankOperation_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "EditAllNote_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "EditRecivePay_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "StorageEditBook_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "StorageListHavale_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "Storage_EntryExitHavaleh_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "Storage_ProductTransfer_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "FactorEditBook_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductCardex_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductCardex1_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductCardex1_2.mrt":
                    abc = "2عمودی  A4 ";
                    // The ampersand in this key is matched literally, like any other character.
                    break; case "Orders&PishFactorList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "RoznameBook2_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "RoznameBook1_1.mrt":
                    abc = "عمودی 1  A4 ";
                    break; case "RoznameBook1_2.mrt":
                    abc = "عمودی 2  A4 ";
                    break; case "RoznameBook1_3.mrt":
                    abc = "عمودی 3  A4 ";
                    break; case "PayReceiveList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "FactorList_1.mrt":
                    abc = "عمودی 1  A4 ";
                    break; case "FactorList_2.mrt":
                    abc = "عمودی 2  A4 ";
                    break; case "PayReciveBook_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "EditAccountingDocumentBook_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductEnterExitDetail_1.mrt":
                    abc = "کاردکس کالا-انبارداری";
                    break; case "ProductList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductList_2.mrt":
                    abc = "افقی  A4 ";
                    break; case "ProductList_3.mrt":
                    abc = "دو ستونی";
                    break; case "CustomerAccountList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "CustomerAccountList_2.mrt":
                    abc = "افقی 1  A4 ";
                    break; case "CustomerAccountList_3.mrt":
                    abc = "افقی 2  A4 ";
                    break; case "CashRemained_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "CashRemained_2.mrt":
                    abc = "عمودی  A5 ";
                    break; case "BankStatus_1.mrt":
                    abc = "عمودی 1  A4 ";
                    break; case "BankStatus_2.mrt":
                    abc = "عمودی 2  A4 ";
                    break; case "BankProcesses_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ChequToAccount_1.mrt":
                    abc = "افقی  A5 ";
                    break; case "ChequToAccount_2.mrt":
                    abc = "بانک تجارت";
                    break; case "ChequToAccount_3.mrt":
                    abc = "بانک پارسیان";
                    break; case "ChequToAccount_4.mrt":
                    abc = "بانک سپه";
                    break; case "ChequToAccount_5.mrt":
                    abc = "بانک مسکن";
                    break; case "ChequToAccount_6.mrt":
                    abc = "بانک ملت";
                    break; case "ChequToAccount_7.mrt":
                    abc = "بانک صادرات 1";
                    break; case "ChequToAccount_8.mrt":
                    abc = "بانک صادرات 2";
                    break; case "ChequToAccount_9.mrt":
                    abc = "بانک پاسارگاد";
                    break; case "ChequToAccount_10.mrt":
                    abc = "بانک ملی";
                    break; case "ProductSerialSearch_1.mrt":
                    abc = "افقی  A4 ";
                    break; case "ProductSerialSearch_2.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ChequeTakeRas_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ChequeTakeRas_2.mrt":
                    abc = "عمودی  A5 ";
                    break; case "ChequeTakeRas_3.mrt":
                    abc = "افقی  A5 ";
                    break; case "ConfirmedDocument_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BongahEntryHavale_1.mrt":
                    abc = "افقی  A5 ";
                    break; case "BongahExitHavale_1.mrt":
                    abc = "افقی  A5 ";
                    break; case "BongahChangeProduct_1.mrt":
                    abc = "افقی  A5 ";
                    break; case "Coding_1.mrt":
                    abc = "افقی  A4 ";
                    break; case "Coding_2.mrt":
                    abc = "درختی  A4 ";
                    break; case "BongahHavalehShow_1.mrt":
                    abc = "افقی 1  A4 ";
                    break; case "BongahHavalehShow_2.mrt":
                    abc = "افقی 2  A4 ";
                    break; case "BongahHavalehShow_3.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BongahCustomerList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BongahProductList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BongahCustomerCardex_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BongahProductCardex_1.mrt":
                    abc = "افقی  A4 ";
                    break; case "BongahStorageStock_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "ProductLabel_1.mrt":
                    abc = "سه ستونی";
                    break; case "ProductLabel_2.mrt":
                    abc = "چهار ستونی  A4";
                    break; case "ProductLabel_3.mrt":
                    abc = "9*6";
                    break; case "ProductList_4.mrt":
                    abc = "سفارشی A4";
                    break; case "ProductList_5.mrt":
                    abc = "دو ستونی با سرگروه";
                    break; case "ProductLabel_4.mrt":
                    abc = "6*4";
                    break; case "BongahCustomerOperationDetails_1.mrt":
                    abc = "افقی  A4 ";
                    break; case "StorageProductList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "JournalDocument_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "VisitorCustomerByCustomer_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "VisitorFactorByFactor_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "TarazTwoColumn_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "TarazFourColumn_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BenefitProducts_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "BenefitCustomer_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "Storage_ProductTransferOperationRegister_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "StorageEnterExitOperation_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "Amanat_ProductList_1.mrt":
                    abc = "عمودی  A4 ";
                    break; case "Amanat_ExitProduct_FishPrinter_1.mrt":
                    abc = "امانت - فیش پرنتر";
                    break; case "TotalBalance_1.mrt":
                    abc = "تراز کل";
                    break; case "TotalBalanceTwoColumn_1.mrt":
                    abc = "تراز کل - دوستونی";
                    break; case "TotalBalanceFourColumn_1.mrt":
                    abc = "تراز کل - چهارستونی";
                    break; case "KalaProceeds.mrt":
                    abc = "کارکرد کالا";
                    break; case "ProduceDocumentList_1.mrt":
                    abc = "لیست سندهای تولید";
                    break; case "ProduceDetail_1.mrt":
                    abc = "جزئیات سند تولید";
                    break; case "ProduceProducts_1.mrt":
                    abc = "کالای تولیدی";
                    break; case "DaftarRoznamehKol_1.mrt":
                    abc = "دفتر روزنامه در سطح کل";
                    break; case "CardexPishFactor_1.mrt":
                    abc = "کالاهای پیش فاکتور شده";
                    break; case "ArziAmarKala_1.mrt":
                    abc = "آمار کالای ارزی A4 افقی";
                    break; case "CheckPrintMelli_11.mrt":
                    abc = "چک بانک ملی";
                    break; case "CheckPrintSaderat_1.mrt":
                    abc = "چک بانک صادرات";
                    break; case "ForoshTajmie_1.mrt":
                    abc = "دفتر خرید/فروش تجمیعی";
                    break; case "CanProduceProducts_1.mrt":
                    abc = "عمودی 1  A4 ";
                    // Keys like this one contain spaces and hyphens, which must match the embedded
                    // file name character for character.
                    break; case "Opening-AccountBalancesDocument And Individual_1.mrt":
                    abc = "افتتاحیه - سند مانده حساب و اشخاص";
                    break; case "Opening-Cash And Bank Document_1.mrt":
                    abc = "افتتاحیه - سند صندوق و بانک";
                    break; case "Opening-CustomerCheque Document_1.mrt":
                    abc = "افتتاحیه - سند چک مشتری";
                    break; case "Opening-Made To Account Cheque Document_1.mrt":
                    abc = "افتتاحیه - سند چک های به حساب گذاشته شده";
                    break; case "Opening-OwnerCheque Document_1.mrt":
                    abc = "افتتاحیه - سند چک های خودمان";
                    break; case "Opening-ProductDocument_1.mrt":
                    abc = "افتتاحیه - سند کالا";
                    break; case "Opening_1.mrt":
                    abc = "افتتاحیه";
                    break; case "VosolChequ_1.mrt":
                    abc = "وصول چک";
                    break; case "daftar_kol_taraz_1.mrt":
                    abc = "دفتر کل تراز";
                    break; case "ProduceEstimate1.mrt":
                    abc = "پیش بینی تولید";
                    break; case "CurrencyProductAmarCardex1.mrt":
                    abc = "کاردکس کالای ارزی";
                    break; case "StorageProductCardex1.mrt":
                    abc = "کاردکس انبار کالا";
                    break; case "ProductHierarchical1.mrt":
                    abc = "لیست کالاها";
                    break; case "CustomerHierarchical1.mrt":
                    abc = "لیست اشخاص";
                    break; case "GroupCheque_1.mrt":
                    abc = "دسته چک";
                    break; case "BalanceProfitLoss_1.mrt":
                    abc = "تراز سود و زیان";
                    break; case "MojodiAnbar_1.mrt":
                    abc = "موجودی انبار";
                    break; case "MonthlyRemainCustomer.mrt":
                    abc = "مانده حساب ماهیانه اشخاص";
                    break; case "NaghdinegiNesbat_1.mrt":
                    abc = "نسبت های فعالیت - نسبت نقدینگی";
                    break; case "FaaliatNesbat_1.mrt":
                    abc = "نسبت های فعالیت - نسبت فعالیت";
                    break; case "AhromiNesbat_1.mrt":
                    abc = "نسبت های فعالیت - نسبت اهرمی";
                    break; case "SoudAvariNesbat_1.mrt":
                    abc = "نسبت های فعالیت - نسبت سودآوری";
                    break; case "faktor9test_1.mrt":
                    abc = "فاکتور خرید - پیش فرض";
                    break; case "users_1.mrt":
                    abc = "صورت وضعیت کاربران";
                    break; case "faktorReturnBuy_1.mrt":
                    abc = "فاکتور برگشت از خرید - پیش فرض";
                    break; case "faktorReturnSell_1.mrt":
                    abc = "فاکتور برگشت از فروش - پیش فرض";
                    break; case "faktorPishFactor_1.mrt":
                    abc = "پیش فاکتور - پیش فرض";
                    break; case "Storage_ExitHavalehDefault_1.mrt":
                    abc = "حواله خروج - پیش فرض";
                    break; case "PardakhtDefault_1.mrt":
                    abc = "پرداخت - پیش فرض";
                    // A larger numeric suffix is still an ordinary exact string match; the suffix
                    // is never parsed as a number.
                    break; case "Storage_EntryExitHavaleh_1182.mrt":
                    abc = "حواله خروج";
                    break; case "daryaftPardakht_12.mrt":
                    abc = "پرداخت - پیش فرض";
                    break; case "min_max_order_1.mrt":
                    abc = "گزارش - نقطه سفارش کالا";
                    break; case "Bahaye_TamamShode_1.mrt":
                    abc = "بهای تمام شده کالای فروش رفته";
                    break; case "Numerator_119.mrt":
                    abc = "نمراتور";
                    break; case "ElamPass_1.mrt":
                    abc = "اعلام پاس";
                    break; case "AmarProductWithStorage_1.mrt":
                    abc = "آمار کالا بر اساس انبار";
                    break; case "SetPriceList_2.mrt":
                    abc = "تعیین قیمت فروش";
                    break; case "DaftarReturnDocument_1.mrt":
                    abc = "دفتر اسناد برگشتی";
                    break; case "ReportCustomerCall_1.mrt":
                    abc = "گزارش تماس مشتریان";
                    break; case "CheckPrintAnsar_1.mrt":
                    abc = "بانک انصار یک";
                    break; case "CheckPrintAnsar_2.mrt":
                    abc = "بانک انصار دو";
                    break; case "CheckPrintAyandeh_1.mrt":
                    abc = "بانک آینده یک";
                    break; case "CheckPrintAyandeh_2.mrt":
                    abc = "بانک آینده دو";
                    break; case "CheckPrintDey_1.mrt":
                    abc = "بانک دی یک";
                    break; case "CheckPrintDey_2.mrt":
                    abc = "بانک دی دو";
                    break; case "CheckPrintEghtesadNovin_1.mrt":
                    abc = "بانک اقتصاد نوین";
                    break; case "CheckPrintGardeshgari_1.mrt":
                    abc = "بانک گردشگری";
                    break; case "CheckPrintghavamin_1.mrt":
                    abc = "بانک قوامین";
                    break; case "CheckPrintHekmatIranian_1.mrt":
                    abc = "بانک حکمت ایرانیان";
                    break; case "CheckPrintIranZamin_1.mrt":
                    abc = "بانک ایران زمین";
                    break; case "CheckPrintKarAfarin_1.mrt":
                    abc = "بانک کارآفرین یک";
                    break; case "CheckPrintKarAfarin_2.mrt":
                    abc = "بانک کارآفرین یک";
                    break; case "CheckPrintKeshvarzi_1.mrt":
                    abc = "بانک کشاورزی";
                    break; case "CheckPrintKhavarMiane_1.mrt":
                    abc = "بانک خاورمیانه یک";
                    break; case "CheckPrintKhavarMiane_2.mrt":
                    abc = "بانک خاورمیانه دو";
                    break; case "CheckPrintKosar_1.mrt":
                    abc = "بانک کوثر";
                    break; case "CheckPrintMaskan_1.mrt":
                    abc = "بانک مسکن یک";
                    break; case "CheckPrintMaskan_2.mrt":
                    abc = "بانک مسکن دو";
                    break; case "CheckPrintMaskan_3.mrt":
                    abc = "بانک مسکن سه";
                    break; case "CheckPrintMehrEghtesad_1.mrt":
                    abc = "بانک مهراقتصاد";
                    break; case "CheckPrintMehrIran_1.mrt":
                    abc = "بانک اقتصاد مهر ایران";
                    break; case "CheckPrintMellat_1.mrt":
                    abc = "بانک ملت یک";
                    break; case "CheckPrintMellat_2.mrt":
                    abc = "بانک ملت دو";
                    break; case "CheckPrintMelli_1.mrt":
                    abc = "بانک ملی یک";
                    break; case "CheckPrintMelli_2.mrt":
                    abc = "بانک ملی دو";
                    break; case "CheckPrintMelli_3.mrt":
                    abc = "بانک ملی سه";
                    break; case "CheckPrintMelli_4.mrt":
                    abc = "بانک ملی چهار";
                    break; case "CheckPrintMelli_5.mrt":
                    abc = "بانک ملی پنج";
                    break; case "CheckPrintSolrirex_1.mrt":
                    abc = "بانک پارسیان";
                    break; case "CheckPrintPasargad_1.mrt":
                    abc = "بانک پاسارگاد یک";
                    break; case "CheckPrintPasargad_2.mrt":
                    abc = "بانک پاسارگاد دو";
                    break; case "CheckPrintPostBank_1.mrt":
                    abc = "بانک پست بانک";
                    break; case "CheckPrintRefah_1.mrt":
                    abc = "بانک رفاه کارگران یک";
                    break; case "CheckPrintRefah_2.mrt":
                    abc = "بانک رفاه کارگران دو";
                    break; case "CheckPrintResalat_1.mrt":
                    abc = "بانک رسالت";
                    break; case "CheckPrintToseSaderat_1.mrt":
                    abc = "بانک توسعه صادرات یک";
                    break; case "CheckPrintToseSaderat_2.mrt":
                    abc = "بانک توسعه صادرات دو";
                    break; case "CheckPrintSaman_1.mrt":
                    abc = "بانک ثامن یک";
                    break; case "CheckPrintSaman_2.mrt":
                    abc = "بانک ثامن دو";
                    break; case "CheckPrintSamenAeme_1.mrt":
                    abc = "بانک ثامن الائمه";
                    break; case "CheckPrintSanaatmadaan_1.mrt":
                    abc = "بانک صنعت و معدن";
                    break; case "CheckPrintSarmaye_1.mrt":
                    abc = "بانک سرمایه یک";
                    break; case "CheckPrintSarmaye_2.mrt":
                    abc = "بانک سرمایه دو";
                    break; case "CheckPrintSepah_1.mrt":
                    abc = "بانک سپه یک";
                    break; case "CheckPrintSepah_2.mrt":
                    abc = "بانک سپه دو";
                    break; case "CheckPrintShahr_1.mrt":
                    abc = "بانک شهر";
                    break; case "CheckPrintSina_1.mrt":
                    abc = "بانک سینا";
                    break; case "CheckPrintTejarat_1.mrt":
                    abc = "بانک تجارت یک";
                    break; case "CheckPrintTejarat_2.mrt":
                    abc = "بانک تجارت دو";
                    break; case "CheckPrintToseTaavon_1.mrt":
                    abc = "بانک توسعه تعاون یک";
                    break; case "CheckPrintToseTaavon_2.mrt":
                    abc = "بانک توسعه تعاون دو";
                    break; case "ChequToAccountAnsar_1.mrt":
                    abc = "چک به حساب انصار";
                    break; case "ChequToAccountAyande_1.mrt":
                    abc = "چک به حساب آینده";
                    break; case "ChequToAccountEghtesadNovin_1.mrt":
                    abc = "چک به حساب اقتصاد نوین";
                    break; case "ChequToAccountGhavamin_1.mrt":
                    abc = "چک به حساب قوامین";
                    break; case "ChequToAccountHekmatIranian_1.mrt":
                    abc = "چک به حساب حکمت ایرانیان";
                    break; case "ChequToAccountMaskan_1.mrt":
                    abc = "چک به حساب مسکن";
                    break; case "ChequToAccountMellat_1.mrt":
                    abc = "چک به حساب ملت";
                    break; case "ChequToAccountMelli_1.mrt":
                    abc = "چک به حساب ملی";
                    break; case "ChequToAccountSolrirex_1.mrt":
                    abc = "چک به حساب پارسیان";
                    break; case "ChequToAccountPasargad_1.mrt":
                    abc = "چک به حساب پاسارگاد";
                    break; case "ChequToAccountRefah_1.mrt":
                    abc = "چک به حساب رفاه کارگران";
                    break; case "ChequToAccountSarmaye_1.mrt":
                    abc = "چک به حساب سرمایه";
                    break; case "ChequToAccountSepah_1.mrt":
                    abc = "چک به حساب سپه";
                    break; case "ChequToAccountSina_1.mrt":
                    abc = "چک به حساب سینا";
                    break; case "ChequToAccountTejarat_1.mrt":
                    abc = "چک به حساب تجارت";
                    break; case "ChequToAccountToseTaavon_1.mrt":
                    abc = "چک به حساب توسعه تعاون";
                    break; case "ChequToAccountPostBank_1.mrt":
                    abc = "چک به حساب پست بانک";
                    break; case "ChequToAccountKeshavarzi_1.mrt":
                    abc = "چک به حساب کشاورزی";
                    break; case "ChequToAccountIranZamin_1.mrt":
                    abc = "چک به حساب ایران زمین";
                    break; case "ChequToAccountSaman_1.mrt":
                    abc = "چک به حساب سامان";
                    break; case "ChequToAccountGardeshgari_1.mrt":
                    abc = "چک به حساب گردشگری";
                    break; case "BongahEntryHavale_2.mrt":
                    abc = "افقی  A5 ";
                    break; case "Opening_1155.mrt":
                    abc = "افتتاحیه ";
                    break; case "ProductLabel_5.mrt":
                    abc = "لیبل جدید یک ";
                    break; case "ProductLabel_6.mrt":
                    abc = "لیبل جدید دو ";
                    break; case "CustomerAccountList_4.mrt":
                    abc = "لیست حساب اشخاص ";
                    break; case "CustomerAccountList_5.mrt":
                    abc = "لیست حساب اشخاص ";
                    break; case "MonthlyRemainCustomer_1.mrt":
                    abc = "شش ماه اول ";
                    break; case "MonthlyRemainCustomer_2.mrt":
                    abc = "شش ماه دوم ";
                    break; case "ProductList_6.mrt":
                    abc = "لیست کالا ";
                    break; case "Storage_ProductTransferOperationRegister_2.mrt":
                    abc = "لیست انبار ";
                    break; case "BongahMojodiAnbar_1.mrt":
                    abc = "موجودی انبار ";
                    break; case "MonitorProductAttribute_1.mrt":
                    abc = "پایش کالا با صفات ";
                    break; case "ghest_jadidA5_1.mrt":
                    abc = "عمودی A5 ";
                    break; case "ghest_jadidA4_1.mrt":
                    abc = "عمودی A4 ";
                    break; case "daftar_eslahat_aghsat_gozareshat_1.mrt":
                    abc = "دفتر اصلاحات ";
                    break; case "moshahede_aghsat_gozareshat_1.mrt":
                    abc = "مشاهده اقساط ";
                    break; case "ReportOrderPoint.mrt":
                    abc = "تعیین نقطه سفارش";
                    break; case "ListFeeBuy_2.mrt":
                    abc = "لیست قیمت خرید ";
                    break; case "FeeBuyPerson_1.mrt":
                    abc = "قیمت خرید";
                    break; case "AttributeProduce_1.mrt":
                    abc = "صفات کالا در سفارش تولید";
                    break; case "AmarProductWithStorage_2.mrt":
                    abc = "آمار کالا 2";
                    break; case "GroupedRozname_1.mrt":
                    abc = "دفتر کل تجمیعی";
                    break; case "AmarProductWithStorageAll_2.mrt":
                    abc = "همه انبارها";
                    break; case "TajmieSale2.mrt":
                    abc = "فروش تجمیعی 2";
                    break; case "Numerator.mrt":
                    abc = "نمراتورهای چاپ شده";
                    break; case "SerialTechnical.mrt":
                    abc = "عملکرد سریال فنی";
                    // The space in this key matters: Numerator.mrt and this name are different
                    // keys with different titles.
                    break; case "Numerator DoNotUse.mrt":
                    abc = "نمراتورچاپ شده ولی استفاده نشده";
                    break; case "FixedAttribute.mrt":
                    abc = "صفات ثابت کالا ";
                    break; case "TarazKala.mrt":
                    abc = "تراز کالا";
                    break; case "CustomerAccountList.mrt":
                    abc = "اطلاعات مشتریان";
                    break; case "AccountingDocument.mrt":
                    abc = "سند حسابداری A5";
                    break; case "OrderPoint_StoreProducts.mrt":
                    abc = "نقطه سفارش کالا - گروه انبار";
                    break; case "ProductList_7.mrt":
                    abc = "گروهبندی براساس سرگروه کالا";
                    break; case "ProductBenefit1.mrt":
                    abc = "گزارش سوددهی اشخاص";
                    break; case "AsnadDaryafti.mrt":
                    abc = "صورت وضعیت بانک ها-اسناد دریافتی";
                    break; case "ProductsSerials.mrt":
                    abc = "سریال های تولید شده";
                    break; case "BenefitCustomerProducts_1.mrt":
                    abc = "سوددهی به تفکیک اشخاص";
                    break; case "RelocationTajmie.mrt":
                    abc = "لیست تجمیعی جابه جایی کالا";
                    break; case "PishProduce_1.mrt":
                    abc = "سفارش تولید";
                    break; case "min_max_orderStorage.mrt":
                    abc = "نقطه سفارش براساس انبار ";
                    break; case "Journal_Storage_1.mrt":
                    abc = "دفتر روزنامه-امورتولید";
                    break; case "RemainInstallment_1.mrt":
                    abc = "اقساط پرداخت نشده";
                    break; case "Anbardari_TalabBedehiKala_1.mrt":
                    abc = "طلب/بدهی کالا";
                    break; case "RemainInstallment_2.mrt":
                    abc = "اقساط - به تفکیک مشتریان ";
                    break; case "SummaryCardex_1.mrt":
                    abc = "کاردکس خلاصه شده با جزییات ";
                    break; case "ProductKardex_1.mrt":
                    abc = "لیست درختی کالا  ";
                    break; case "ProductKardex_2.mrt":
                    abc = "لیست  کالا  ";
                    break; case "ReportCurrencyTafzili_1.mrt":
                    abc = " دفتر روزنامه تفضیلی ارزی";
                    break; case "AmalkardSerialFani_1.mrt":
                    abc = "عملکرد سریال های فنی";
                    break; case "Anbargardani_1.mrt":
                    abc = "انبارگردانی";
                    break; case "RatioSaleToReturnSale.mrt":
                    abc = "نسبت فروش به برگشت از فروش";
                    break; case "AmarKalaPerStore_1.mrt":
                    abc = "آمارکالا به ازای هر انبار";
                    break; case "RemainCustomer_withSubGroup.mrt":
                    abc = "مانده حساب زیرگروه ها";
                    break; case "SetVisitorPercentPerProduct_1.mrt":
                    abc = "درصد ویزیتور  کالاها";
                    break; case "SecurityCodeForGiftCards.mrt":
                    abc = "کارت هدیه";
                    break; case "DeliveryCheque.mrt":
                    abc = "تحویل چک";
                    break; case "ReportDeliveryCheque.mrt":
                    abc = "گزارش تحویل چک";
                    break; case "SayadChequeMain.mrt":
                    abc = "چک صیاد";
                    break; case "Report_ProductPacking.mrt":
                    abc = "ریز بسته بندی";
                    break; case "Factor_ProductPacking.mrt":
                    abc = "فاکتور-ریز بسته بندی";
                    break; case "DetailProductCanProduce.mrt":
                    abc = "جزئیات سفارش  تولید";
                    break; case "ReportTarazDetail_1.mrt":
                    abc = "تراز کل جزئی";
                    break; case "ReportProductProducedMain.mrt":
                    abc = "کالاهای قابل تولید";
                    break; case "TarazAsan6.mrt":
                    abc = "تراز کلاسیک";
                    break; case "SetProfitForProducts.mrt":
                    abc = "حاشیه سود";
                    break; case "ReviewAccounts.mrt":
                    abc = "مرور حساب ها";
                    break; case "PayRoll_BankListPrint.mrt":
                    abc = "حقوق و دستمزد-پرداخت بانکی ";
                    break; case "Payroll_ClearListPrintcycle.mrt":
                    abc = "حقوق و دستمزد- تسویه پرسنل ";
                    break; case "PayRoll_TasvieDoraei.mrt":
                    abc = "حقوق و دستمزد- تسویه دوره ای ";
                    break;
                // The last case. A name not matched by any case, including null, falls through to
                // the empty default.
                case "ReportBorrowedCheque_1.mrt":
                    abc = "گزارش چک های امانی";
                    break;
                    #endregion
            }

            // Returns the matched title or the empty string; the result is never null.
            return abc;
        }

        /// <summary>
        /// Copies the whole stream into a System.Data.Linq.Binary, which the byte array converts to
        /// implicitly on assignment. It reads from the stream's current position until Read returns
        /// 0, so it still collects everything when a single Read returns fewer bytes than asked.
        /// The stream must support Length, and a null stream throws at the buffer allocation; the
        /// calling loaders handle that in their catch blocks.
        /// </summary>
        private Binary GetFileBinary(Stream strFile) {
            Binary file = null;
            // The buffer is sized to the whole stream. For a 4096-byte resource it is 4096 bytes,
            // one Read usually fills it, and the next Read returns 0. A zero-length stream gives a
            // zero-length buffer, the first Read returns 0, and the result is an empty Binary.
            Byte[] b = new Byte[strFile.Length];
            using (var ms = new MemoryStream()) {
                int count;
                // count is how many bytes this Read delivered, and only those are written, so a
                // short read never copies stale bytes left in the buffer from an earlier read.
                while ((count = strFile.Read(b, 0, b.Length)) > 0) {
                    ms.Write(b, 0, count);
                }
                // ToArray copies the collected bytes out before the MemoryStream is disposed at
                // the end of the using block, so the returned Binary does not depend on that
                // stream.
                file = ms.ToArray();
            }

            return file;
        }
    }

}
