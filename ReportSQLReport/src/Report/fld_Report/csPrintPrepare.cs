/*
 * Builds Stimulsoft reports for invoices and payment receipts and then prints, shows or designs
 * them. factorPrint loads a template kept per user name, gathers the invoice header, customer,
 * company, line, serial and discount data, and works out the customer's balance brought forward
 * from accounting entries dated before the invoice. When a receipt id is given it also adds that
 * receipt's cash, cheque, bank transfer and discount breakdown, registers everything as business
 * objects, renders, and then outputs. For invoice kinds 2, 32 and 33 it first calls
 * SentPrintByTelegram, which can export each rendered page as a JPEG and send the pages to the
 * customer's mobile number. PayPrint loads and registers the data for a receipt in the same way
 * and shows it.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using telegram;

namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {
        /// <summary>
        /// Checks on every read for a marker file named PrintDesignMode.txt in the process's
        /// current directory. When the file exists, the display paths open the report designer
        /// instead of the viewer.
        /// </summary>
        public bool is_in_DesignMode
        {
            get
            {
                return System.IO.File.Exists("PrintDesignMode.txt");
            }
        }

        /// <summary>
        /// ReferFactor selects the invoice kind. isPrintDirect sends the report to the printer with
        /// CountCopy copies unless PreShow is set. OnlySendTelegram stops after the Telegram step,
        /// with no display or print.
        /// </summary>
        public void factorPrint(int _factorId, int ReferFactor, string FileName, int? USID, string _HeaderName, int? ReciveID, bool isPrintDirect = false, int CountCopy = 0, bool PreShow = false,bool OnlySendTelegram = false)
        {
            try
            {
                var Stcontract = new Stimulsoft.Report.StiReport();
                // Templates are read from a folder named after the current user under RepFile,
                // inside the working directory.
                Stcontract.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                string g = "0";
                // The template may define a min_row variable, whose value is passed as the third
                // argument to FactorDeatailPrint. If the variable is absent, the null-conditional
                // chain falls back to "0".
                g = ((Stimulsoft.Report.Components.StiExpression)Stcontract.Dictionary.Variables["min_row"])?.Value.ToString() ?? "0";
                int min = 0;
                // TryParse leaves min at 0 when the text is not an integer.
                int.TryParse(g, out min);

                csCompanyReport CompanyRep = new csCompanyReport();
                csFactorReport factorHeade = new csFactorReport(_factorId, ReferFactor);
                csProductSerialReport csSerial = new csProductSerialReport(_factorId, ReferFactor);
                // A null customer id on the invoice is passed as 0.
                csCustomerReport cusDet = new csCustomerReport((factorHeade.IDCustomer != null ? (int)factorHeade.IDCustomer : 0));
                // The document number falls back to the invoice number when ShomareSanad is 0. For
                // example, ShomareSanad 0 and ShomareFactor 125 give 125.
                decimal? ShSanad = factorHeade.ShomareSanad != 0 ? factorHeade.ShomareSanad : factorHeade.ShomareFactor;
                // A zero request number becomes a null nullable, and ToString on it yields an
                // empty string, so the header shows nothing rather than 0.
                string ShDarkhast = (factorHeade.ShomareDarkhast == 0 ? null : factorHeade.ShomareDarkhast).ToString();
                // A null user id defaults to 1.
                csHeaderReport headerRep = new csHeaderReport(factorHeade.SharhFactor, factorHeade.ShomareFactor, _HeaderName, factorHeade.TarikhFactor, USID != null ? (int)USID : 1, ShSanad != null ? (decimal)ShSanad : 0, ShDarkhast);
                List<csFactorDeatailPrint> lstFactorDeatailPrint = new csFactorDeatailPrint().FactorDeatailPrint(_factorId, ReferFactor, min).ToList();
                List<csFactorDeatailPrint> lstFactorDeatailPrintDiscount = new csFactorDeatailPrint().FactorDeatailPrintDiscount(_factorId, ReferFactor).ToList();

                // Lines with AtfeKala 41, and below those with 55 or 56, are copied into separate
                // lists. They also stay in the full ListeKala list.
                List<csFactorDeatailPrint> lstFactorDeatailPrint41 = lstFactorDeatailPrint.Where(w => w.AtfeKala == 41).ToList();
                List<csFactorDeatailPrint> lstFactorDeatailPrintKhadamat = lstFactorDeatailPrint.Where(w => w.AtfeKala == 55 | w.AtfeKala == 56).ToList();

                //به دلیل گواهی کسری های قبلی 
                using (AccountingDataContextDataContext db = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Only a customer whose recycle flag is false or null is used. If none is
                    // found, NaghlAzGhabl keeps whatever csFactorReport set.
                    var cus = db.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == factorHeade.IDCustomer).FirstOrDefault();
                    if (cus != null)
                    {
                        // Joins documents to their detail rows and keeps non-recycled documents
                        // whose detail coding matches the customer's and whose date is strictly
                        // before the invoice date. Each row contributes debtor minus creditor,
                        // with nulls counted as 0. For example, debits of 500 and 200 and a credit
                        // of 300 give 400.
                        var naghlazghabl = (db.AccountingDocuments.Join(db.AccountingDocDetails, a => a.AccountingDocument_ID, ad => ad.AccountingDocDetail_AccDocumentID, (a, ad) => new { a, ad }).Where(h => (h.a.AccountingDocument_Recycle == false || h.a.AccountingDocument_Recycle == null) && h.ad.AccountingDocDetail_Coding == cus.Customer_Coding && h.a.AccountingDocument_DateDoc < factorHeade.TarikhFactor)).Select(p => new { remain = (p.ad.AccountingDocDetail_DebtorAmount ?? 0) - (p.ad.AccountingDocDetail_CreditorAmount ?? 0) }).ToList();
                        // ToList returns a list even when no rows match, so an empty result sums
                        // to 0.
                        factorHeade.NaghlAzGhabl = naghlazghabl != null ? naghlazghabl.Sum(p => p.remain) : 0;
                    }
                }

                //پرداخت مستقیم 
                if (ReciveID != null && ReciveID > 0)
                {
                    // These lists are registered only when the receipt exists and has detail rows.
                    // Otherwise the template gets no payment lists from this block.
                    List<ListeChek> lstChek = new List<ListeChek>();
                    List<ListeNaghdi> lstNaghdi = new List<ListeNaghdi>();
                    List<ListeHavale> lstHavale = new List<ListeHavale>();
                    List<ListeTakhfif> lstTakhfif = new List<ListeTakhfif>();
                    using (AccountingDataContextDataContext DB = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                    {
                        RecivePayment mRecivePayment = DB.RecivePayments.Where(w => w.RecivePayment_ID == ReciveID).FirstOrDefault();
                        if (mRecivePayment != null && mRecivePayment.RecivePaymentDetails.Any())
                        {
                            // Each detail row carrying a cheque id adds to both the cheque total
                            // and the overall received total. The cash and bank loops follow the
                            // same pattern, so a row carrying more than one id is counted once per
                            // matching loop. The totals add to the values already on the invoice
                            // header.
                            foreach (RecivePaymentDetail mChek in mRecivePayment.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID != null))
                            {
                                lstChek.Add(new ListeChek((int)mChek.RecivePaymentDetail_CheckID, DB));
                                factorHeade.MablagheChek = factorHeade.MablagheChek + (mChek.RecivePaymentDetail_Amount ?? 0);
                                factorHeade.MablagheDaryafti = factorHeade.MablagheDaryafti + (mChek.RecivePaymentDetail_Amount ?? 0);
                            }
                            foreach (RecivePaymentDetail mNaghdi in mRecivePayment.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CashID != null))
                            {
                                lstNaghdi.Add(new ListeNaghdi(mNaghdi.Cash.Cash_Name, mNaghdi.RecivePaymentDetail_Amount ?? 0, mNaghdi.RecivePaymentDetail_Description, DB));
                                factorHeade.MablagheNaghdi = factorHeade.MablagheNaghdi + (mNaghdi.RecivePaymentDetail_Amount ?? 0);
                                factorHeade.MablagheDaryafti = factorHeade.MablagheDaryafti + (mNaghdi.RecivePaymentDetail_Amount ?? 0);
                            }
                            foreach (RecivePaymentDetail mHavaleBanki in mRecivePayment.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_BankID != null))
                            {
                                lstHavale.Add(new ListeHavale(mHavaleBanki.RecivePaymentDetail_BankID ?? 0, mHavaleBanki.RecivePaymentDetail_Amount ?? 0, mHavaleBanki.RecivePaymentDetail_Description, "", DB));
                                factorHeade.MablagheHavaleBanki = factorHeade.MablagheHavaleBanki + (mHavaleBanki.RecivePaymentDetail_Amount ?? 0);
                                factorHeade.MablagheDaryafti = factorHeade.MablagheDaryafti + (mHavaleBanki.RecivePaymentDetail_Amount ?? 0);
                            }
                            // Rows with ReferID 7 or 10 raise only the discount total. They are
                            // not added to MablagheDaryafti.
                            foreach (RecivePaymentDetail mTakhfif in mRecivePayment.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_ReferID == 7 || w.RecivePaymentDetail_ReferID == 10))
                            {
                                lstTakhfif.Add(new ListeTakhfif(mTakhfif.RecivePaymentDetail_Amount ?? 0, mTakhfif.RecivePaymentDetail_Description, DB));
                                factorHeade.TakhfifeDaryaft = factorHeade.TakhfifeDaryaft + (mTakhfif.RecivePaymentDetail_Amount ?? 0);
                            }

                            Stcontract.RegBusinessObject("ListeNaghdi", "ListeNaghdi", "ListeNaghdi", lstNaghdi);
                            Stcontract.RegBusinessObject("ListeHavaleBanki", "ListeHavaleBanki", "ListeHavaleBanki", lstHavale);
                            Stcontract.RegBusinessObject("ListeChek", "ListeChek", "ListeChek", lstChek);
                            // ListeTakhfif is registered again below, with the invoice's discount
                            // lines.
                            Stcontract.RegBusinessObject("ListeTakhfif", "ListeTakhfif", "ListeTakhfif", lstTakhfif);
                        }
                    }
                }
                Stcontract.RegBusinessObject("Moshtari", "Moshtari", "Moshtari", cusDet);
                Stcontract.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", CompanyRep);
                Stcontract.RegBusinessObject("Factor", "Factor", "Factor", factorHeade);
                Stcontract.RegBusinessObject("SerialProduct", "SerialProduct", "SerialProduct", csSerial.lstDetailSerial);
                Stcontract.RegBusinessObject("EtelateKoli", "EtelateKoli", "EtelateKoli", headerRep);
                Stcontract.RegBusinessObject("ListeKala", "ListeKala", "ListeKala", lstFactorDeatailPrint);
                Stcontract.RegBusinessObject("ListeKalaAtf41", "ListeKalaAtf41", "ListeKalaAtf41", lstFactorDeatailPrint41);
                Stcontract.RegBusinessObject("ListeTakhfif", "ListeTakhfif", "ListeTakhfif", lstFactorDeatailPrintDiscount);
                Stcontract.RegBusinessObject("ListeKhadamat", "ListeKhadamat", "ListeKhadamat", lstFactorDeatailPrintKhadamat);

                // For kind 2 invoices with option 505 on, the report is printed immediately
                // without Compile or Render. This skips the Telegram step and every display choice
                // below.
                if (ReferFactor == 2 && new ClassUserOptions().CheckOption_BooleanValue(505))
                {
                    Stcontract.Print();
                    return;
                }

                // The report must be compiled and rendered before pages can be exported or
                // RenderedPages counted.
                Stcontract.Compile();
                Stcontract.Render();

                // Becomes the rendered page count only when the Telegram pages are exported;
                // otherwise it stays 1.
                int numPerintCopy = 1;

                if (ReferFactor == 2 || ReferFactor == 32 || ReferFactor == 33)
                {
                    numPerintCopy = SentPrintByTelegram(ReferFactor, cusDet, Stcontract, numPerintCopy);
                }


                if (!OnlySendTelegram)
                {
                    if (!isPrintDirect)
                    {
                        if (is_in_DesignMode)
                            Stcontract.Design();
                        else
                            Stcontract.Show();
                    }
                    else
                    {
                        if (!PreShow)
                        {
                            // Print(false, copies) prints without showing the print dialog.
                            // Convert.ToInt16 throws for a CountCopy outside the short range, and
                            // that exception lands in the catch below.
                            Stcontract.Print(false, Convert.ToInt16(CountCopy));
                        }
                        else
                        {
                            if (is_in_DesignMode)
                                Stcontract.Design();
                            else
                                Stcontract.Show();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception here is handed to ClassExceptions, and the method returns with no
                // output.
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Acts only when option 1502 is on and the user answers Yes. It then returns the rendered
        /// page count; otherwise it returns countPage unchanged.
        /// </summary>
        public int SentPrintByTelegram(int ReferFactor, csCustomerReport cusDet, Stimulsoft.Report.StiReport Stcontract, int countPage)
        {
            if (new ClassUserOptions().CheckOption_BooleanValue(1502))
            {
                if (AsanMessageBox.csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.DoYouWantToSendTelegramMessage", "آیا فاکتور از تلگرام ارسال گردد"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Deletes leftover files PrintTelegram0.jpg upward, stopping at the first
                    // missing index or after index 30, so a shorter report does not ship pages
                    // from an earlier one. For example, after an earlier 3-page export it deletes
                    // indexes 0 to 2 and stops at 3.
                    for(int index=0;index<=30;index++)
                    {
                        string tempdeletpath = Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + index + ".jpg";
                        if(System.IO.File.Exists(tempdeletpath))
                            System.IO.File.Delete(tempdeletpath); 
                        else
                            break;
                    }
                    countPage = Stcontract.RenderedPages.Count;

                    // Each page is exported to its own file. The page range is 1-based (i + 1),
                    // while the file index is 0-based (i), so page 1 becomes PrintTelegram0.jpg.
                    for (int i = 0; i < Stcontract.RenderedPages.Count; i++)
                    {
                        Stimulsoft.Report.Export.StiJpegExportSettings JpgSet = new Stimulsoft.Report.Export.StiJpegExportSettings();
                        Stimulsoft.Report.Export.StiJpegExportService Jpegexport = new Stimulsoft.Report.Export.StiJpegExportService();
                        string ste = (i + 1).ToString();
                        JpgSet.PageRange = new Stimulsoft.Report.StiPagesRange(ste);
                        System.IO.MemoryStream stream = new System.IO.MemoryStream();
                        var myPath = Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + i + ".jpg";
                        Stcontract.ExportDocument(Stimulsoft.Report.StiExportFormat.ImageJpeg, myPath, JpgSet);
                    }
                    var mobileNum = cusDet.MobaileMoshtari;
                    try
                    {
                        // Passes the folder, the base name PrintTelegram.jpg and the page count.
                        // The returned task is not awaited, and any exception thrown by the call
                        // itself is discarded.
                        Task<string> re = new csSendMessage().SendMediaMessage("", cusDet.NameMoshtari, mobileNum, Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\", "PrintTelegram.jpg", countPage);
                    }
                    catch(Exception)
                    {
                    }
                }
            }
            return countPage;
        }

        /// <summary>
        /// Returns the receipt's FishID. It returns 0 only if building csCreteRecivePrint fails
        /// before the assignment; later failures still return the assigned value. Unlike
        /// factorPrint, it always opens the viewer, with no design mode or direct print.
        /// </summary>
        public decimal? PayPrint(int _PayId, int Refer, string FileName, int? USID, string _RasCheque, csPrintRas _PrintRas, string _HeaderName, string customerfloat, string visitorfloat, string bankfloat, string cashfloat, string discountfloat, string customerasnadfloat, string asnadownerfloat)
        {
            decimal? FactorCode = 0;
            try
            {
                csCreteRecivePrint repPrint = new csCreteRecivePrint(_PayId, _RasCheque);
                csCompanyReport CompanyRep = new csCompanyReport();
                csCustomerReport Mostari = new csCustomerReport(repPrint.customerid);
                FactorCode = repPrint.FishID;

                // The receipt totals and the caller's float strings go straight into the header,
                // with the request number converted to text.
                csHeaderReport headerRep = new csHeaderReport(repPrint.Description, repPrint.FishID, _HeaderName, repPrint.RecDate, repPrint.UserID, repPrint.DocumentNumber, repPrint.VisitorName, repPrint.SumCash, repPrint.SumChequ, repPrint.SumHavaleBanki, repPrint.SumDiscount, repPrint.RasCheck, repPrint.ShomareDarkhast.ToString(), 0, customerfloat, visitorfloat, bankfloat, cashfloat, discountfloat, customerasnadfloat, asnadownerfloat);



                var Stcontract = new Stimulsoft.Report.StiReport();
                Stcontract.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // Uses the single-name overload with names different from factorPrint's, such as
                // Chek rather than ListeChek. Receipt templates must refer to these names.
                Stcontract.RegBusinessObject("Sherkat", CompanyRep);
                Stcontract.RegBusinessObject("Moshtari", Mostari);
                Stcontract.RegBusinessObject("EtelateKoli", headerRep);
                Stcontract.RegBusinessObject("Chek", repPrint.lstChequ);
                Stcontract.RegBusinessObject("Naghdi", repPrint.lstCash);
                Stcontract.RegBusinessObject("Takhfif", repPrint.lstDiscount);
                Stcontract.RegBusinessObject("HavaleBanki", repPrint.lstHavaleBank);
                // The caller's cheque print settings object is registered as given under RasKol.
                Stcontract.RegBusinessObject("RasKol", _PrintRas);
                
                Stcontract.Compile();
                Stcontract.Render();
                Stcontract.Show();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return FactorCode;
        }

    }
}
