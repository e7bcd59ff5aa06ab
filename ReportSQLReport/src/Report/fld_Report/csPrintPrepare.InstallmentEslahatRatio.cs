/*
 * Each public method fills one Stimulsoft report and opens it in a viewer. The steps are the same
 * each time: build the shared data objects, load a template file named by FileName from a folder
 * for the current user under the working directory, register the data under the names that
 * template binds to, then compile or render and show. Most methods register a csHeaderReport
 * holding the title, optional date range and user name, plus a csCompanyReport. SaleBuyPrint is
 * the only method that reshapes its input before registering it. Every method passes any exception
 * to ClassExceptions.exeption and returns normally, so callers never see a failure thrown back to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL;

namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {
        /// <summary>
        /// Shows a cash-remain report over lstAmareSandugh. The header carries the optional
        /// StartDate/EndDate range; null dates are passed through unchanged.
        /// </summary>
        public void CashRemainPrint(string FileName, int? USID ,DateTime? StartDate,DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_ListClass.csCashRemain> lstAmareSandugh)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                // Most arguments are fixed empty strings, nulls or zeros; only the title, the two
                // dates and the user name vary. A null SharedClassStatic.UserName is turned into
                // "" here, but the template path below still concatenates the raw value.
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                // The template is looked up per user: working directory, then RepFile, then the
                // user name, then FileName. If the file is missing, Load throws and the catch
                // block handles it, so no viewer opens.
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // This template binds to EttelaateKolli, Sherkat and AmareSandugh rather than the
                // Header/Company names used by the other methods. Renaming any of these breaks the
                // data source the template expects.
                rep.RegBusinessObject("EttelaateKolli", hed);
                rep.RegBusinessObject("Sherkat", cm);
                rep.RegBusinessObject("AmareSandugh", lstAmareSandugh);
                // Uses Compile rather than Render before Show, as FloatCodingReferPrint does.
                // Registration has to happen first so the compiled report can see the objects.
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                // Errors are reported with an empty extra message and not rethrown; the caller
                // gets no signal that printing failed.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the floating-code reference list. The header has no date range, because both date
        /// arguments are null.
        /// </summary>
        public void FloatCodingReferPrint(string FileName, int? USID,string _HeaderName, List<SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode> FloatReferCoding)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, null, null, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                rep.RegBusinessObject("FloatReferCoding", FloatReferCoding);
                
                // Compiled, not rendered, before Show, matching CashRemainPrint.
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
      /// <summary>
      /// Prints sale or purchase invoices in one of two layouts chosen by nameprint. Each layout
      /// flattens the ClassFactor list into csPrintSellBuyRegister rows, but under a different
      /// business-object name, so FileName must point to a template matching the chosen layout.
      /// </summary>
      public void SaleBuyPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassFactor> lstFactor,string nameprint)
      {
          try
          {
              // The detailed layout is chosen when nameprint contains the marker text; any other
              // value gives the one-row-per-invoice summary. A null nameprint throws here and is
              // handled by the catch, so nothing prints.
              if (nameprint.Contains("شامل"))
              {
                  csCompanyReport cm = new csCompanyReport();
                  csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                  // SelectMany yields one row per detail line, repeating the invoice fields on
                  // each row. For example, invoices with 3 and 0 detail lines give 3 rows, and the
                  // empty invoice does not appear at all. The .Value reads on Factor_ID,
                  // Factor_FactorDate and Factor_CustomerID throw if any is null, which aborts the
                  // whole print. Null numeric detail fields become 0 through the conditional
                  // Convert.ToDecimal calls.
                  List<SharedDLL.fld_ControlClass.fld_JournalClass.csPrintSellBuyRegister> ListAddress = lstFactor.SelectMany(c => c.FactorDetailList, (c, d) => new SharedDLL.fld_ControlClass.fld_JournalClass.csPrintSellBuyRegister
                  {
                      factorID = c.Factor_ID.Value,
                      factorNumber = c.Factor_FactorNum,
                      factorDate = c.Factor_FactorDate.Value,
                      CustomerName = c.CustomerName,
                      CustomerCode = c.Factor_CustomerID.Value,
                      VisitorName = c.VisitorName,
                      TotalAmount = c.Factor_TotalAmount,
                      totalCount = c.Factor_TotalDiscount == null ? 0 : Convert.ToDecimal(c.Factor_TotalDiscount),
                      Amont = d.FactorDetail_DealerAmount == null ? 0 : Convert.ToDecimal(d.FactorDetail_DealerAmount),
                      Count = d.FactorDetail_Count == null ? 0 : Convert.ToDecimal(d.FactorDetail_Count),
                      AmountFi = d.FactorDetail_Fee == null ? 0 : Convert.ToDecimal(d.FactorDetail_Fee),
                      DiscountPersent = d.FactorDetail_DiscountPercent == null ? 0 : Convert.ToDecimal(d.FactorDetail_DiscountPercent),
                      DiscountAmount = d.FactorDetail_DiscountAmount == null ? 0 : Convert.ToDecimal(d.FactorDetail_DiscountAmount),
                      ProductName = d.FactorDetail_ProductName,
                      Description = d.FactorDetail_Description,
                      CodeDocument = c.AccountingDocument_IDCode,
                      Remain = c.Remain,

                  }).ToList();

                  StiReport rep = new StiReport();
                  rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                  // The detailed rows are registered as BuyNote, which the detailed template must
                  // bind to.
                  rep.RegBusinessObject("BuyNote", ListAddress);
                  rep.RegBusinessObject("Header", hed);
                  rep.RegBusinessObject("Company", cm);

                  // Render runs after all three registrations, because the rendered pages are
                  // built from whatever is registered at that point.
                  rep.Render();
                  rep.Show();
              }
              else
              {
                  csCompanyReport cm = new csCompanyReport();
                  csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                  // Select yields exactly one row per invoice. The row holds the invoice-level
                  // discount and description, and Count is the sum of its detail counts. For
                  // example, detail counts 2 and 3 give Count 5, and an empty detail list gives 0.
                  // The sum goes through ToString and decimal.Parse, so the string form must be
                  // readable as a decimal in the current culture.
                  List<SharedDLL.fld_ControlClass.fld_JournalClass.csPrintSellBuyRegister> ListAddress = lstFactor.Select(c => new SharedDLL.fld_ControlClass.fld_JournalClass.csPrintSellBuyRegister
                  {
                      factorID = c.Factor_ID.Value,
                      factorNumber = c.Factor_FactorNum,
                      factorDate = c.Factor_FactorDate.Value,
                      CustomerName = c.CustomerName,
                      CustomerCode = c.Factor_CustomerID.Value,
                      VisitorName = c.VisitorName,
                      TotalAmount = c.Factor_TotalAmount,
                      DiscountAmount = c.Factor_TotalDiscount == null ? 0 : Convert.ToDecimal(c.Factor_TotalDiscount),
                      Count = decimal.Parse(c.FactorDetailList.Sum(w => w.FactorDetail_Count).ToString()),
                      
                      Description = c.Factor_Description,
                      CodeDocument = c.AccountingDocument_IDCode,
                      Remain = c.Remain,

                  }).ToList();

                  StiReport rep = new StiReport();
                  rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                  // The summary rows go under SellBuyRegister, a different name from the detailed
                  // branch, so each layout needs its own template.
                  rep.RegBusinessObject("SellBuyRegister", ListAddress);
                  rep.RegBusinessObject("Header", hed);
                  rep.RegBusinessObject("Company", cm);

                  rep.Render();
                  rep.Show();
              }
          }
          catch (Exception ex)
          {
              // Also catches the InvalidOperationException from a null .Value read during the
              // projections above.
              ClassExceptions.exeption(ex, "");
          }
      }

        /// <summary>
        /// Prints journal documents that arrive already grouped. lstFactor is registered as
        /// GroupDocument exactly as received, with no reshaping.
        /// </summary>
        public void GroupedDocumentPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassGroupedDocumentRozname> lstFactor, string nameprint)
        {
            try
            {
               
                    csCompanyReport cm = new csCompanyReport();
                    csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                    

                    StiReport rep = new StiReport();
                    rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                    rep.RegBusinessObject("Header", hed);
                    rep.RegBusinessObject("Company", cm);
                    rep.RegBusinessObject("GroupDocument", lstFactor);
                   
                    rep.Render();
                    rep.Show();
             
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints installment detail rows under RemainInstallment, together with the dated header
        /// and company objects.
        /// </summary>
        public void InstallmentRemainPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_Installment.csInstalmentDetail> lstInstallment)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                rep.RegBusinessObject("RemainInstallment", lstInstallment);

                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints invoice aggregates as FactorAggregate. All reshaping has already happened in the
        /// caller.
        /// </summary>
        public void SaleBuyAggrigatePrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorAggregate> lstFactorSaleAggregate)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("FactorAggregate", lstFactorSaleAggregate);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);

                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints one installment plan. The plan object, its detail rows and the customer are each
        /// registered under their own names, so the template can combine header and row data.
        /// </summary>
        public void PrintInstallment(string FileName, int? USID, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_Installment.csInstalmentDetail> lstInstallmentDetail,SharedDLL.fld_ControlClass.fld_Installment.csInstalment instalment,int CustomerID)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                // Customer data is built from CustomerID alone; whatever that constructor loads is
                // what the template shows.
                csCustomerReport customer = new csCustomerReport(CustomerID);
                // The header start date is the moment of printing, not a period passed in, and it
                // has no end date.
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, DateTime.Now, null, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("InstallmentDetail", lstInstallmentDetail);
                rep.RegBusinessObject("InstallmentHeader", instalment);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                rep.RegBusinessObject("Customer", customer);

                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints a list of installment plans under the name lstInstallment.
        /// </summary>
        public void PrintListInstallment(string FileName, int? USID, string _HeaderName,DateTime? FirstDate,DateTime? LastDate, List<SharedDLL.fld_ControlClass.fld_Installment.csInstalment> lstInstallment)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                // As in PrintInstallment, the header date is DateTime.Now; FirstDate and LastDate
                // are not placed in the header.
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, DateTime.Now, null, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("lstInstallment", lstInstallment);

                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);

             

                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints CRM contacts. It uses the four-string overload, registering each object with the
        /// same text as category, name and alias.
        /// </summary>
        public void ContactCRMPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_CRM.classContactCRM> lstContactCRM)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                // The template must reference lstContactCRM under this category and name; because
                // all three strings match, renaming one means renaming all three.
                rep.RegBusinessObject("lstContactCRM", "lstContactCRM", "lstContactCRM", lstContactCRM);

                rep.RegBusinessObject("Header", "Header", "Header", hed);
                rep.RegBusinessObject("Company", "Company", "Company", cm);



                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
      
        /// <summary>
        /// Registers two lists built from the same row type. The first goes under
        /// lstAmarProductStorage despite its parameter name, and the second under
        /// lstFactorSaleCount, so the template can show both side by side.
        /// </summary>
        public void AmarProductStoragePrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_ListClass.ClassAmarProduct> lstFactorSaleAggregate, List<SharedDLL.fld_ControlClass.fld_ListClass.ClassAmarProduct> lstFactorSaleCount)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

               
                // This name differs from the parameter name lstFactorSaleAggregate, so the
                // template's data-source name must follow the string, not the parameter.
                rep.RegBusinessObject("lstAmarProductStorage", "lstAmarProductStorage", "lstAmarProductStorage", lstFactorSaleAggregate);
                rep.RegBusinessObject("lstFactorSaleCount", "lstFactorSaleCount", "lstFactorSaleCount", lstFactorSaleCount);

                rep.RegBusinessObject("Header", "Header", "Header", hed);
                rep.RegBusinessObject("Company", "Company", "Company", cm);

                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the combined edit list as RepairNote, with header and company. nameprint does not
        /// affect the output here.
        /// </summary>
        public void EslahatKol(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.classes.csAllEditDocument> lstEslahat, string nameprint)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
              
                rep.RegBusinessObject("RepairNote", lstEslahat);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints edited invoices under RecivePayReport, together with the search criteria object
        /// the caller supplies.
        /// </summary>
        public void EslahatFactor(string FileName,int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> lstEslahat, string nameprint, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("RecivePayReport", lstEslahat);
                // The header is registered as Header1 here, not Header, so this template's header
                // bands must use that name.
                rep.RegBusinessObject("Header1", hed);
                rep.RegBusinessObject("Company", cm);
                rep.RegBusinessObject("SearchHeader", searchheader);
                rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints edited accounting documents as EditDocReport, with header, company and the search
        /// criteria.
        /// </summary>
        public void EslahatDocument(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_JournalClass.csDocument> lstEslahat, string nameprint, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("EditDocReport", lstEslahat);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                rep.RegBusinessObject("SearchHeader", searchheader);

                rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints edited receive/pay records as EditRecivePay, with the same supporting objects as
        /// EslahatDocument.
        /// </summary>
        public void EslahatRecievePay(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.classes.csRecivePay> lstEslahat, string nameprint, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                rep.RegBusinessObject("EditRecivePay", lstEslahat);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("Company", cm);
                // SearchHeader must be registered before Render on the same line; registering it
                // afterwards would leave it out of the rendered pages.
                rep.RegBusinessObject("SearchHeader", searchheader); rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints an activity-ratio object. No header or company object is registered, so the
        /// template's only data is FinancialRatio; the dates and title passed in are not shown.
        /// </summary>
        public void ActivityRatioPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, SharedDLL.fld_ControlClass.fld_FinancialRatio.csActivityRatio activity)
        {
            try
            {
                
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // The four ratio methods all register their object as FinancialRatio, so any of
                // their templates could in principle receive another ratio type and would fail on
                // fields it lacks.
                rep.RegBusinessObject("FinancialRatio", "FinancialRatio", "FinancialRatio", activity);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same flow as ActivityRatioPrint, with a profitability-ratio object as the only data.
        /// </summary>
        public void ProfitabilityRatioPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, SharedDLL.fld_ControlClass.fld_FinancialRatio.csProfitabilityRatio activity)
        {
            try
            {
                
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("FinancialRatio", "FinancialRatio", "FinancialRatio", activity);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same flow as ActivityRatioPrint, with a leverage-ratio object as the only data.
        /// </summary>
        public void LeverageRatioPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, SharedDLL.fld_ControlClass.fld_FinancialRatio.csLeverageRatio activity)
        {
            try
            {
           
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("FinancialRatio", "FinancialRatio", "FinancialRatio", activity);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same flow as ActivityRatioPrint, with a liquidity-ratio object as the only data.
        /// </summary>
        public void LiquidityRatioPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, SharedDLL.fld_ControlClass.fld_FinancialRatio.csLiquidityRatio activity)
        {
            try
            {
                
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("FinancialRatio", "FinancialRatio", "FinancialRatio", activity);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints invoices per visitor. The csFactor list is registered as Visitor, alongside the
        /// header, search criteria and company objects.
        /// </summary>
        public void VisitorFactorByFactor(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> lstRecivePay, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport cm = new csCompanyReport();
                csHeaderReport hed = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                // The parameter is named lstRecivePay but holds csFactor rows; the template binds
                // to the name Visitor.
                rep.RegBusinessObject("Visitor", lstRecivePay);
                rep.RegBusinessObject("Header", hed);
                rep.RegBusinessObject("SearchHeader", searchheader);
                rep.RegBusinessObject("Company", cm);
            
                rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                // As in every method here, a failure while loading, registering or rendering ends
                // with this handler instead of an exception reaching the caller.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
