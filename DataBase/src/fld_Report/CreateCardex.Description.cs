/*
 * Builds the human-readable description text for a cardex (ledger) row and converts product
 * quantities between units. CreateDescription branches on the accounting reference type and uses
 * the ID to fetch the source record: accounting documents, factors, receipts and payments,
 * installments, currency orders and check performances come from the gartevel_dbGartevel7 context,
 * while cashes, banks and checks come from the class's CashMem, BankMem and ChechMem collections.
 * Each label comes from Lang.ChangLanguage, which takes a resource key and a fallback text.
 * CalcuteCountProduct divides a count by the product's unit ratios.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using System.Windows;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
     /// <summary>
     /// Returns the description for one cardex row. ID is the primary key of the record named by
     /// refer, except in the personnel cases, where it is matched against the document number.
     /// CodingCustomer picks between two wordings for factor rows, and tr is the transaction number
     /// shown in the bank rows. If the lookup misses in the check, bank-initial and cost cases, des
     /// stays "".
     /// </summary>
     public string  CreateDescription(int? refer, decimal Number, int ID, string tr,long CodingCustomer=0) { 
         string des = "";
         switch (refer) 
         {
         case (int)ClassEnum.AccountingRefType.AccountingDocument:
                  // A missing document yields null, which becomes 0 on the next line. Because of
                  // the "#.##" format, 0 prints as an empty string, so the text ends with a bare
                  // space. A value of 12.345 prints as "12.35".
                  decimal? IdCode = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ID == ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                    decimal no = IdCode ?? 0;
                  des = Lang.ChangLanguage("Message.DocumentNo", "سند شماره") + " " + no.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.buy:
                 Factor Zakhire = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
             // The plain "purchase invoice" wording is used when the factor belongs to the
             // customer whose cardex is being built (its Customer_Coding equals CodingCustomer).
             // Any other party gets the "for the purchase invoice" wording. The default
             // CodingCustomer of 0 matches only customers coded 0.
             if (Zakhire.Customer.Customer_Coding == CodingCustomer)
                 des =Lang.ChangLanguage("Message.PurchaseInvoiceNumber", "فاکتور خرید شماره") + " " + Zakhire.Factor_FactorNum.Value.ToString("#.##");
             else
                 des = Lang.ChangLanguage("PayRoll.ForThePurchaseInvoiceNumber", "بابت فاکتور خرید شماره") + " " + Zakhire.Factor_FactorNum.Value.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.sales:
             // Same two-way wording as the purchase case. The sales, return and installment cases
             // below all repeat this pattern with their own resource keys.
             Factor Factor = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
             if (Factor.Customer.Customer_Coding == CodingCustomer)
                 des =Lang.ChangLanguage("Message.SalesInvoiceNo", "فاکتور فروش شماره") + " " + Factor.Factor_FactorNum.Value.ToString("#.##");
             else
                 des = Lang.ChangLanguage("PayRoll.ForSalesInvoiceNumber", "بابت فاکتور فروش شماره") + " " + Factor.Factor_FactorNum.Value.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.ReturnionSales:
             Factor Factor1 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
             if (Factor1.Customer.Customer_Coding == CodingCustomer)
                 des = Lang.ChangLanguage("DataBase.BackFromShoppingNumber", "برگشت از خرید شماره") + " " + Factor1.Factor_FactorNum.Value.ToString("#.##");
             else
                 des = Lang.ChangLanguage("PayRoll.BackFromShoppingForNo", "بابت فاکتور برگشت از خرید شماره") + " " + Factor1.Factor_FactorNum.Value.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.ReturnsonPurchases:
             Factor Factor2 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
             if (Factor2.Customer.Customer_Coding == CodingCustomer)
                 des = Lang.ChangLanguage("DataBase.SalesReturnsNumber", "برگشت از فروش شماره") + " " + Factor2.Factor_FactorNum.Value.ToString("#.##");
             else
                 des = Lang.ChangLanguage("DataBase.FactorForSalesReturnsNumber", "بابت فاکتور برگشت از فروش شماره") + " " + Factor2.Factor_FactorNum.Value.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.Installment:
             Factor Factor3 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
             if (Factor3.Customer.Customer_Coding == CodingCustomer)
                 des = Lang.ChangLanguage("DataBase.InstallmentSalesCustomerNumber", "مشتری فروش اقساطی شماره") + " " + Factor3.Factor_FactorNum.Value.ToString("#.##");
             else
                 des = Lang.ChangLanguage("PayRoll.ForNumberOfInstallmentSale", "بابت فروش اقساطی شماره") + " " + Factor3.Factor_FactorNum.Value.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.Receive:
             // Receipts and payments share the RecivePayments table and show its FishID rather
             // than the row ID. Derivative and No are declared here and reused by the Payment
             // case, because all switch sections share one scope.
             decimal? Derivative = ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments.Where(w => w.RecivePayment_ID == ID).Select(s => s.RecivePayment_FishID).FirstOrDefault();
             decimal No = Derivative??0;
             des = Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره") + " " + No.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.Payment:
             // Reassigns the variables declared in the Receive section. Declaring them again here
             // would not compile.
             Derivative = ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments.Where(w => w.RecivePayment_ID == ID).Select(s => s.RecivePayment_FishID).FirstOrDefault();
             No = Derivative??0;
             des = Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " " + No.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.DiscountsReceiv:
             // Discount rows show a fixed label with no lookup, so ID is not used.
             des = Lang.ChangLanguage("DataBase.GetDiscounts", "تخفیف دریافت");
             break;
         case (int)ClassEnum.AccountingRefType.DepositFund:
             // When no cash matches ID, FirstOrDefault gives a null name. String concatenation
             // treats null as empty, so the label is followed only by a space.
             des = Lang.ChangLanguage("Message.DepositFund", "واریز به صندوق") + " " + CashMem.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
             break;
         case (int)ClassEnum.AccountingRefType.PaymentFund:
             des = Lang.ChangLanguage("Message.PaymentsFromTheFund", "پرداخت از صندوق")  + " " +CashMem.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
             break;
         case (int)ClassEnum.AccountingRefType.PaymentDiscounts:
             des = Lang.ChangLanguage("DataBase.PaymentDiscounts", "تخفیف پرداخت");
             break;
         case (int)ClassEnum.AccountingRefType.DepositBank:
             // Bank deposits show only the transaction number from tr, not the bank named by ID.
             des = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک")  + " " +Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش")+ ": " + tr.ToString();
             break;
         case (int)ClassEnum.AccountingRefType.PaymentBank:
             // When the bank is found, the text lists its name, branch and transaction number.
             // When it is missing, only the bare label is used, which keeps the later Bank_Name
             // access from running on null.
             Bank Bank = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
               if(Bank!=null)
             des = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک")  + " " + Bank.Bank_Name  + " " + Lang.ChangLanguage("Message.Branch", "شعبه")  + " " +Bank.Bank_Branch+" "+ Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + ": " + tr.ToString();
               else
                   des = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک");
             break;
         case (int)ClassEnum.AccountingRefType.ReceiveCheck:
             // Checks are looked up by Check_ID. The text shows the serial and the due date in the
             // current culture's short date format.
             Check Check = ChechMem.Where(w => w.Check_ID == ID).FirstOrDefault();
             if (Check!=null)
             des = Lang.ChangLanguage("Message.ChequeReceivedNumber", "دریافت چک به شماره") + " " + Check.Check_SerialID + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + Check.Check_CalendarDate.Value.ToShortDateString();
             break;
         case (int)ClassEnum.AccountingRefType.PaymentCheck:
             Check Check1 = ChechMem.Where(w => w.Check_ID == ID).FirstOrDefault();
             if (Check1 != null)
                 des = Lang.ChangLanguage("Message.ChequePaymentNumber", "پرداخت چک به شماره") + " " + Check1.Check_SerialID + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + Check1.Check_CalendarDate.Value.ToShortDateString();
             break;
         case (int)ClassEnum.AccountingRefType.PaymentReturned:
             // Returned payments reuse the check-payment resource key and text.
             Check Check2 = ChechMem.Where(w => w.Check_ID == ID).FirstOrDefault();
             if (Check2 != null)
                 des = Lang.ChangLanguage("Message.ChequePaymentNumber", "پرداخت چک به شماره") + " " + Check2.Check_SerialID + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + Check2.Check_CalendarDate.Value.ToShortDateString();
             break;
         case (int)ClassEnum.AccountingRefType.ReceiveCheckPayment:
                 // CheckPerformance rows link to their Check through a navigation property. The
                 // serial and due date come from that linked check, not from the performance row.
                 CheckPerformance Check3 = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w=>w.CheckPerformance_ID==ID).FirstOrDefault();
             if (Check3 != null)
                 des = Lang.ChangLanguage("Message.ReturnsTheNumberOfCheque", "پرداخت چک برگشتی شماره") + " " + Check3.Check.Check_SerialID + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + Check3.Check.Check_CalendarDate.Value.ToShortDateString();
             break;
         case (int)ClassEnum.AccountingRefType.ReceiveCheckReturned:
                 CheckPerformance Check4 = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w=>w.CheckPerformance_ID==ID).FirstOrDefault();
             if (Check4 != null)
                 des = Lang.ChangLanguage("DataBase.ChequeReceiveReturnNumber", "دریافت چک برگشتی شماره") + " " + Check4.Check.Check_SerialID + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + Check4.Check.Check_CalendarDate.Value.ToShortDateString();
             break;
         case (int)ClassEnum.AccountingRefType.InitialtoBank:
             // Opening bank balances show the bank name and branch but no transaction number.
             Bank Bank1 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
             if (Bank1!=null)
             des = Lang.ChangLanguage("General.Bank", "بانک") + " " + Bank1.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + Bank1.Bank_Branch;
             break;
         case (int)ClassEnum.AccountingRefType.TransferToBank:
             Bank Bank3 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
               if(Bank3!=null)
             des = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک") + " " + Bank3.Bank_Name  + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " +Bank3.Bank_Branch +" "+ Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + ": " + tr.ToString();
                   else
                   des = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک");
             break;
         case (int)ClassEnum.AccountingRefType.OtherDebt:
             // When the bank is missing, the text falls back to the generic miscellaneous-debit
             // label instead of the bank label.
             Bank Bank4 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
               if(Bank4!=null)
             des = Lang.ChangLanguage("Message.MotToBank", "متفرقه به بانک") + " " + Bank4.Bank_Name  + " " + Lang.ChangLanguage("Message.Branch", "شعبه")+ " " +  Bank4.Bank_Branch+" "+ Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + ": " + tr.ToString();
               else
                   des = Lang.ChangLanguage("DataBase.OtherDebt", "متفرقه بدهکار");
             break;
         case (int)ClassEnum.AccountingRefType.OtherCreditors:
             Bank Bank5 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
               if(Bank5!=null)
             des = Lang.ChangLanguage("", "متفرقه از بانک") + " " + Bank5.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " +  Bank5.Bank_Branch+" "+  Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + ": " + tr.ToString();
               else
                   des = Lang.ChangLanguage("DataBase.OtherCreditors", "متفرقه بستانکار");
             break;
         case (int)ClassEnum.AccountingRefType.Installments:
                 // Installments show their FishID. A missing row prints as described for document
                 // numbers.
                 decimal? Derivative1 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Installments.Where(w => w.Installment_ID == ID).Select(s => s.Installment_FishID).FirstOrDefault();
             decimal No1 = Derivative1??0;
             des = Lang.ChangLanguage("Message.NumberInstallment", "قسط شماره") + " " + No1.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.ExchangeOrderIssue:
             

             // The ?? 0 inside the projection maps a null FishID to 0. FirstOrDefault on an empty
             // result also gives 0, so both cases print as an empty number.
             IQueryable<CurrencyOrder> CurrencyOrders= ClassDataBaseGartevel7.gartevel_dbGartevel7.CurrencyOrders.Where(w => w.CurrencyOrder_ID ==ID);
             decimal ID2 =CurrencyOrders.Select(s => s.CurrencyOrder_FishID ?? 0).FirstOrDefault();
             des = Lang.ChangLanguage("DataBase.OrderExchangeIssue", "سفارش ارزی شماره") + " " + ID2.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.CostofOrderExchange:
             CostCurrency CostCurrency = ClassDataBaseGartevel7.gartevel_dbGartevel7.CostCurrencies.Where(w => w.CostCurrency_ID == ID).FirstOrDefault();
             // When the cost is tied to an order detail, the product name of that detail is
             // appended after the order's FishID. Without a detail, only the order number is
             // shown.
             if (CostCurrency!=null && CostCurrency.CostCurrency_OrderDetailID!=null)
               des=  Lang.ChangLanguage("DataBase.TheOrderNumberExchange", "هزینه سفارش ارزی شماره") + " " + ((CostCurrency.CurrencyOrder.CurrencyOrder_FishID) ?? 0).ToString("#.##") + " " +Lang.ChangLanguage("DataBase.Concern", "بابت")+ " " + CostCurrency.CurrencyOrderDetail.Product.Product_Name;
             else if (CostCurrency!=null)
               des = Lang.ChangLanguage("DataBase.TheOrderNumberExchange", "هزینه سفارش ارزی شماره") + " " + ((CostCurrency.CurrencyOrder.CurrencyOrder_FishID) ?? 0).ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.BuyCurrencyIssue:
             // BuyCurrencyIssue uses the factor number of the currency-purchase factor. It is 0
             // when the factor or its number is missing.
             IQueryable<Factor> Factors =ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == ID);

             decimal ID3 = Factors.Select(s => s.Factor_FactorNum ?? 0).FirstOrDefault();
             des = Lang.ChangLanguage("Message.BuyCurrencyIssue", "خرید ارزی شماره") + " " + ID3.ToString("#.##");
             break;
              case (int)ClassEnum.AccountingRefType.PersonnelPayroll:
                      // Payroll-type rows find the accounting document by its reference type and
                      // its document number (ID here is AccountingDocument_Number), then show its
                      // IDCode. The label is a literal string and is not passed through Lang. The
                      // next four cases differ only in that label.
                      decimal? Derivative2 = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID ==refer && w.AccountingDocument_Number==ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                      decimal Nm = Derivative2 ?? 0;
                      des = "سند حقوق پرسنل "+ Nm.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.personnelLoan:
                      decimal? Derivative3 = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID ==refer && w.AccountingDocument_Number==ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                      decimal Nm2 = Derivative3 ?? 0;
                      des = "سند وام پرسنل "+ Nm2.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.personnelSettlementTenures:
                      decimal? Derivative4 = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID ==refer && w.AccountingDocument_Number==ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                      decimal Nm3 = Derivative4 ?? 0;
                      des = "سند تسویه سنوات "+  Nm3.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.personnelLeaveSettlement:
                      decimal? Derivative5 = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID ==refer && w.AccountingDocument_Number==ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                      decimal Nm4 = Derivative5 ?? 0;
                      des = "سند تسویه مرخصی "+  Nm4.ToString("#.##");
             break;
         case (int)ClassEnum.AccountingRefType.personnelBonusSettlement:
                      decimal? Derivative6 = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID ==refer && w.AccountingDocument_Number==ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                      decimal Nm5 = Derivative6 ?? 0;
                      des = "سند تسویه عیدی "+  Nm5.ToString("#.##");
             break;
         default:
                 // An unrecognised reference type is shown by its numeric value in front of a
                 // fixed message. A null refer also lands here and concatenates as empty.
                 des = refer + "  خطا در نمایش به شرکت نمونه اطلاع دهید"; 
                 break;
         }
  
                 return des;
     }
     /// <summary>
     /// Converts Countfirst, given in the unit unitid, into the product's third unit by dividing by
     /// the unit ratios. A null or zero ratio counts as 1. The count is returned unchanged when
     /// unitid is 0, when the product is missing, or when unitid matches none of the product's
     /// three units.
     /// </summary>
     private decimal CalcuteCountProduct(int unitid, decimal Countfirst, int idProduct)
     {
         decimal Count = Countfirst;
         try
         {
             // A unitid of 0 skips the database lookup and leaves Countfirst as it is.
             if (unitid != 0)
             {
                 Product product = ClassDataBaseGartevel7.gartevel_dbGartevel7.Products.Where(w => w.Product_ID == idProduct).FirstOrDefault();
                 if (product != null)
                 {
                     // The third unit is the base of the conversion, so no division is applied.
                     if (unitid == product.Product_UnitThird)
                     {
                         Count = Countfirst;
                     }
                     else if (unitid == product.Product_UnitSecond)
                     {
                         // For example, with RatioThirdToSecond = 10, a count of 25 in the second
                         // unit becomes 2.5. This branch is not rounded.
                         Count = (Countfirst / (decimal)(product.Product_RatioThirdToSecond != null && product.Product_RatioThirdToSecond != 0 ? product.Product_RatioThirdToSecond.Value : 1));
                     }
                     else if (unitid == product.Product_UnitFirst_ID)
                     {
                         // A first-unit count is divided by the product of both ratios. For
                         // example, with RatioSecondTofirst = 12 and RatioThirdToSecond = 10, 240
                         // becomes 240 / 120 = 2, rounded to four decimals.
                         decimal Unites = (decimal)(product.Product_RatioSecondTofirst != null && product.Product_RatioSecondTofirst != 0 ? product.Product_RatioSecondTofirst.Value : 1);
                         decimal Unite = (decimal)(product.Product_RatioThirdToSecond != null && product.Product_RatioThirdToSecond != 0 ? product.Product_RatioThirdToSecond.Value : 1);
                         decimal TotalDis = Unites * Unite;
                         Count = Math.Round(Countfirst / TotalDis, 4);
                     }
                 }
             }
         }
         catch (Exception ex)
         {
             // Any failure, such as a query error, is passed to the shared exception handler. The
             // method then returns Count as it stood, which is Countfirst unless a branch had
             // already assigned it.
             SharedDLL.ClassExceptions.exeption(ex, "");
         }
         // The caller always receives a value and never an exception.
         return Count;
     }
    }
}
