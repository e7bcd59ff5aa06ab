/*
 * Converts old cash and cheque records into balanced accounting documents in the Asan7 database.
 * It first makes sure that every bank code used by the cheque list exists in AllBanks, inserting
 * any missing ones. It then makes two passes. Type "1" daybook rows are matched with cash data and
 * type "3" rows with cheque data, and both are grouped by person, action date and coding. For
 * person numbers beginning with "986", each group becomes one document with two rows. Document IDs
 * continue from the current maximum, and documents are written before their rows over one
 * SqlConnection.
 */
namespace Design.ConvertAsan6ToAsan7
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using DataBase;
	using SharedDLL.DocumentEngine;
	using SharedDLL;
	public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
	{
		/// <summary>
		/// The cash pass debits the customer's coding and credits the cash coding. The cheque pass
		/// does the opposite.
		/// </summary>
		private void ConvertPayAnsReciveNew986_1()
		{
			try
			{
				var bankAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
				lstRoznameDescription6 = lstSescriptionAll;
				var cash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
				var accountingDocumentID = 0;
				int customers = 0, accounts = 0, checks = 0;

				// When the table is empty, the ID stays 0. Otherwise it becomes the current
				// maximum, and every new document increments it first: for example, a maximum of
				// 40 gives 41, 42 and so on.
				var documentAccounting = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
				if (documentAccounting != null)
					accountingDocumentID = (from p in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments select p.AccountingDocument_ID).Max();
				var banks = from v in lstcheque6 group v by v.bankS into p select p.Key;
				var stop = false;
				foreach (var item in banks)
				{
					// A missing bank gets its code as both its ID and its name.
					if (lstAllBank7.Where(p => p.AllBank_ID == item).FirstOrDefault() == null)
					{
						stop = true;
						var allBanks = new AllBank();
						allBanks.AllBank_ID = (int)item;
						allBanks.AllBank_Name = item.ToString();
						ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(allBanks);
					}
				}
				// Submitting and reloading happen only if a bank was added. This lets the joins
				// below see the new banks without an extra round trip otherwise.
				if (stop)
				{

					ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
					lstAllBank7 = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();

				}
				// The group join followed by "from r in e" acts as an inner join, so cheque
				// records whose bank has no AllBank row are dropped.
				var first = (from p in lstcheque6 join q in lstAllBank7 on p.bankS equals q.AllBank_ID into e from r in e select dmo(p,r)).ToList();
				// Only the first daybook row per C is kept, so duplicate daybook rows do not
				// multiply the joined cash records.
				var firstRoznaameb = (from p in lstRozname.Where(p => p.type == "1").GroupBy(p => p.C).Select(g => g.First()) join q in first on p.C equals q.dc.PersonID into e from r in e select new { rozname = p, r.dc, e }).ToList();
				// Each distinct person, action date and coding becomes one accounting document.
				var cashBebed = from p in firstRoznaameb group p by new { p.dc.PersonID, p.dc.ActionDate, p.dc.CustomercodingsL } into g select g;
				// Joining on Customer_Number drops any group whose person has no matching
				// customer.
				var firstCasutomer2 = cashBebed.Join(lstCustomerAsan7, q => q.Key.PersonID, p => p.Customer_Number, (g, c) => new { customers = c, Tree_Ref_ID = g }).ToList();
				var CashBebeds = (from q in firstCasutomer2 select new { q.Tree_Ref_ID.Key.CustomercodingsL, d = q.Tree_Ref_ID.Select(p => p.dc) }).ToList();
				List<BankOperation> bankOperations = new List<BankOperation>();
				List<RecivePayment> accountingDocumentReciveCash = new List<RecivePayment>();
				List<RecivePaymentDetail> accountingDocumentReciveBank = new List<RecivePaymentDetail>();
				List<BankOperationDetail> bankOperationsDetail = new List<BankOperationDetail>();
				List<CheckPerformance> checkPerformance = new List<CheckPerformance>();
				List<Check> chequeDocument = new List<Check>();
				List<RowDoc> lstRow = new List<RowDoc>();
				List<AccountingDocument> lstAccountingDocument = new List<AccountingDocument>();
				SqlConnection connection = new SqlConnection();
				connection.ConnectionString = ClassDataBaseAsan7.ConnectionString;
				foreach (var child in CashBebeds)
				{
					// The test compares the person number's string form against the "986" prefix.
					// Other persons produce no document.
					if (child.d.First().PersonID.ToString().StartsWith("986"))
					{
						accountingDocumentID++;
						RowDoc doc = new RowDoc();
						doc.AccDocumentID = accountingDocumentID; //person
						doc.CodingID = child.CustomercodingsL;
						doc.CreditorAmount = default(decimal?);
						// Null cash values count as zero: for example, 100 and null sum to 100.
						// The same total goes on the cash row as credit, which keeps the document
						// balanced.
						doc.DebtorAmount = Decimal.Parse(child.d.Sum(p => p.CashValue ?? 0).ToString());
						doc.Description = "";
						lstRow.Add(doc);
						RowDoc doc1 = new RowDoc();
						doc1.AccDocumentID = accountingDocumentID;//cash
						doc1.CodingID = cash.Cash_Coding;
						doc1.CreditorAmount = Decimal.Parse(child.d.Sum(p => p.CashValue ?? 0).ToString()); ;
						doc1.DebtorAmount = default(decimal?);
						doc1.Description = "";
						lstRow.Add(doc1);
						AccountingDocument document = new AccountingDocument();
						document.AccountingDocument_Number = 0;
						document.AccountingDocument_ReferID = 0;
						document.AccountingDocument_IDCode = accountingDocumentID;
						document.AccountingDocument_Recycle = false;
						// The document date is taken from the group's first record, and every
						// record in the group shares that action date through the grouping key.
						document.AccountingDocument_DateDoc = child.d.FirstOrDefault().ActionDate;
						document.AccountingDocument_DateSet = DateTime.Now;
						document.AccountingDocument_USID = ClassDataBaseAsan7.USID;
						document.AccountingDocument_ID = accountingDocumentID;
						lstAccountingDocument.Add(document);
					}
				}
				var firstCheck = from p in lstcheque6 join q in lstAllBank7 on p.bankS equals q.AllBank_ID into e from r in e select dmp(p, r);
				var firstRoznaam = from p in lstRozname.Where(p => p.type == "3").GroupBy(p => p.C).Select(g => g.First()) join q in firstCheck on p.C equals q.dc.PersonID into e from r in e select new { rozname = p, r.dc, e };
				var chequeBebed = from p in firstRoznaam group p by new { p.dc.PersonID, p.dc.ActionDate, p.dc.CustomercodingsL } into g select g;
				var firstCasutomer3 = chequeBebed.Join(lstCustomerAsan7, q => q.Key.PersonID, p => p.Customer_Number, (g, c) => new { customers = c, Tree_Ref_ID = g }).ToList();
				var chequeBebeds = (from q in firstCasutomer3 select new { q.Tree_Ref_ID.Key.CustomercodingsL, d = q.Tree_Ref_ID.Select(p => p.dc) }).ToList();
				// This selects checks referring to 20 or 26 whose Check_Recycle is not true, which
				// includes null.
				var books = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => (c.Check_ReferID == 20 || c.Check_ReferID == 26) && (c.Check_Recycle == false || c.Check_Recycle == null || c.Check_Recycle != true)).ToList();
				foreach (var child in chequeBebeds)
				{
					if (child.d.First().PersonID.ToString().StartsWith("986"))
					{
						accountingDocumentID++;
						RowDoc des = new RowDoc();
						des.AccDocumentID = accountingDocumentID;  //person
						des.CodingID = child.CustomercodingsL;
						// For cheques the customer's coding is credited and the cash coding
						// debited, each with the summed ChequeValue.
						des.CreditorAmount = Decimal.Parse(child.d.Sum(p => p.ChequeValue ?? 0).ToString());
						des.DebtorAmount = default(decimal?);
						des.Description = "";
						lstRow.Add(des);
						RowDoc doc2 = new RowDoc();
						doc2.AccDocumentID = accountingDocumentID;//cash
						doc2.CodingID = cash.Cash_Coding;
						doc2.CreditorAmount = default(decimal?);
						doc2.DebtorAmount = Decimal.Parse(child.d.Sum(p => p.ChequeValue ?? 0).ToString()); ;
						doc2.Description = "";
						lstRow.Add(doc2);
						AccountingDocument document = new AccountingDocument();
						document.AccountingDocument_Number = 0;
						document.AccountingDocument_ReferID = 0;
						document.AccountingDocument_IDCode = accountingDocumentID;
						document.AccountingDocument_Recycle = false;
						document.AccountingDocument_DateDoc = child.d.FirstOrDefault().ActionDate;
						document.AccountingDocument_DateSet = DateTime.Now;
						document.AccountingDocument_USID = ClassDataBaseAsan7.USID;
						document.AccountingDocument_ID = accountingDocumentID;
						lstAccountingDocument.Add(document);
					}
				}
				// Document headers are inserted before the rows, because the rows carry their
				// AccDocumentID.
				InsertFactorDocument(lstAccountingDocument, connection); InsertFactorDocumentdetail(lstRow, connection);
				// This message is reached only when both inserts return normally. Any exception in
				// the method goes to ClassExceptions instead.
				MessageBox.Show(Stopwarctime);
			}
			catch (Exception exp)
			{
				ClassExceptions.exeption(exp, "");
			}
		}
	}
}
