/*
 * Reads accounting documents and their lookup rows, opening a new data context for each call, so
 * that documents can be listed, paged, numbered and opened for editing. LoadlistLimitUser turns
 * the shared static user-limit rows into a list of customer codings the user may not see.
 * Load_List_Document and both edit loaders take that list and hide or refuse any document with a
 * detail row that uses one of those codings. Every method except Load_Accounting_Documents_Id_Edit
 * catches exceptions, passes them to the shared handler and returns null or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using System.Data.Linq.SqlClient;
using static DataBase.Class.DynamicQueryable;

namespace DataBase.GetFromDatabase
{
   public class GetDocumentAccountSaveAndLoad
	{
		/// <summary>
		/// Builds the status, type and deletion labels and the access-limit message, each from a
		/// key plus a fallback text.
		/// </summary>
		private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

		/// <summary>
		/// Materializes every Refer row before the context is disposed, so the list can still be
		/// used afterwards; returns null on failure.
		/// </summary>
		public List<Refer> Load_All_List_Refer()
		{
			try
			{
				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					var _LstTitle = dbCon.Refers.ToList();
					return _LstTitle;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return null;
		}
		public List<long> LoadlistLimitUser()
		{
			try
			{
				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					var List_No_Access_Customer_Coding = new List<long>();
					// The Access flag of the first limit row decides what the listed code prefixes
					// mean. If it is true, the prefixes are allowed, and the result is every
					// non-recycled customer whose code starts with none of them. If it is false,
					// the prefixes are denied, and the result is the customers whose code starts
					// with one of them. Example: prefix 11 with Access true, customers 1105 and
					// 1201, gives only 1201's coding.
					if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
						SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
					{
						// ToList comes before the prefix test, so StartsWith on the string forms
						// runs in memory against the static list. A null Customer_Coding becomes
						// 0.
						return List_No_Access_Customer_Coding = dbCon.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList().Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_Coding ?? 0).ToList();
					}
					else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
							SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
					{
						return List_No_Access_Customer_Coding = dbCon.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList().Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_Coding ?? 0).ToList();
					}
					// If no limit row carries a customer code, the list stays empty and nothing is
					// hidden.
					return List_No_Access_Customer_Coding;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return null;
		}
		public decimal Load_End_Number()
		{
			try
			{
				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					// The maximum is taken over all documents, recycled ones included. An empty
					// table gives 10000 + 100 = 10100, and a maximum of 250 gives 350.
					var _AccountingDocument_ID = dbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode) ?? 10000;
					return _AccountingDocument_ID + 100;

				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return 0;
		}
		public List<SharedDLL.fld_ControlClass.fld_JournalClass.csDocument> Load_List_Document(bool? Is_Checked, List<long> List_No_Access_Customer_Coding,
			bool Show_No_Access_Option,
			string _Query, DateTime? _Start_Date, DateTime? _End_Date,
			int _initialRow, int _RowCount,
			List<CurrencyUnit> list_Currency,
			List<Refer> list_All_Refer, out int Count)
		{
			Count = 0;
			try
			{
				using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					List<AccountingDocument> listdoc;
					List<AccountingDocument> listdoc1;
					// When Is_Checked is true, recycled documents are also listed, unless another
					// document points to them through RecycleID. Sorting newest DateSet first
					// fixes the order that Skip/Take pages through.
					if (Is_Checked == true)
						listdoc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null
							|| (w.AccountingDocument_Recycle == true && !dbCon.AccountingDocuments.Any(p => p.AccountingDocument_RecycleID == w.AccountingDocument_ID))).OrderByDescending(w => w.AccountingDocument_DateSet).ToList();
					else
						listdoc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null).OrderByDescending(w => w.AccountingDocument_DateSet).ToList();

					if (List_No_Access_Customer_Coding != null && !Show_No_Access_Option)
					{
						// Loads every detail row, keeps those whose coding (null as 0) is denied,
						// and takes the distinct parent documents. Except can remove these by
						// equality because the same data context returns one entity instance per
						// row.
						var lstName = dbCon.AccountingDocDetails.ToList().Where(w => List_No_Access_Customer_Coding.Contains(w.AccountingDocDetail_Coding ?? 0)).ToList().GroupBy(g => g.AccountingDocument).Select(s => s.Key);
						listdoc1 = listdoc.Except(lstName).ToList();
						listdoc = listdoc1;
					}

					List<AccountingDocument> _List;
					// _Query is a dynamic LINQ predicate, and the start and end dates are its
					// parameters. Count is the filtered total before paging, so the filter runs
					// twice: once for Count and once for the page.
					if (_Query != "")
					{
						Count = listdoc.AsQueryable().Where(_Query, _Start_Date, _End_Date).Count();
						_List = listdoc.AsQueryable().Where(_Query, _Start_Date, _End_Date).Skip(_initialRow).Take(_RowCount).ToList();
					}
					else
					{
						Count = listdoc.Count();
						_List = listdoc.Skip(_initialRow).Take(_RowCount).ToList();
					}

					// Status 1 and 2 map to their own labels, and any other value maps to the
					// third. The currency comes from the first detail row when its ID is above 0;
					// otherwise it is "...". A ReferID that is null or 0 means a manual document.
					// Detail rows are read here, while the context is still open.
					var List = _List.Select(c => new SharedDLL.fld_ControlClass.fld_JournalClass.csDocument()
					{
						DocumentCode = c.AccountingDocument_IDCode,
						DocumentDate = c.AccountingDocument_DateDoc,
						DocumentDesc = c.AccountingDocument_Description,
						DocumentID = c.AccountingDocument_ID,
						DateSabt = c.AccountingDocument_DateSet,
						Status = c.AccountingDocument_DefinateStatus == 1 ? Lang.ChangLanguage("General.Daiem", "دائم") : (c.AccountingDocument_DefinateStatus == 2 ? Lang.ChangLanguage("General.Corroborate", "قطعی") : Lang.ChangLanguage("General.Mova", "موقت")),
						CurrencyName = c.AccountingDocDetails.Any() && c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID > 0 ? list_Currency.Where(w => w.CurrencyUnit_ID == c.AccountingDocDetails[0].AccountingDocDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
						Vaziyat = c.AccountingDocument_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
						DocumentType = c.AccountingDocument_ReferID != null ? (c.AccountingDocument_ReferID != 0 ? (Lang.ChangLanguage("General.Doc", "سند") + " " + list_All_Refer.Where(w => w.Refer_ID == c.AccountingDocument_ReferID).Select(a => a.Refer_Name).FirstOrDefault()) : Lang.ChangLanguage("Message.ManualDocument", "سند دستی")) : Lang.ChangLanguage("Message.ManualDocument", "سند دستی"),
					}).ToList();
					return List;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return null;
		}

		/// <summary>
		/// Looks a document up by its displayed IDCode, skipping recycled ones. If a detail row
		/// uses a denied coding, the message is shown and null is returned, the same value as "not
		/// found".
		/// </summary>
		public AccountingDocument Load_Accounting_Documents_Edit(decimal DocNumber, List<long> List_No_Access_Customer_Coding)
		{
			try
			{
				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
                    var _Accounting_Documents_Edit = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_IDCode == DocNumber &&
                        (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)).FirstOrDefault();

					if (List_No_Access_Customer_Coding != null && List_No_Access_Customer_Coding.Any() &&
						_Accounting_Documents_Edit != null && _Accounting_Documents_Edit.AccountingDocDetails.Any(a => List_No_Access_Customer_Coding.Contains(a.AccountingDocDetail_Coding ?? 0)))
					{
						SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUserAnnotation", "کد یا کدهایی این فرم وجود دارند که شما مجاز به مشاهده آنها نیستید \n درصورت نیاز با مدیر سیستم تماس بگیرید"), Lang.ChangLanguage("Header.LimitedUser", "محدودیت دسترسی به کد"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
						return null;
					}

					return _Accounting_Documents_Edit;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return null;
		}

		/// <summary>
		/// Looks a document up by its primary key, recycled ones included, with no try/catch, so
		/// exceptions reach the caller. The out string is set before any return, and it ends up as
		/// "Name Family (UserName) " or empty when there is no User.
		/// </summary>
		public AccountingDocument Load_Accounting_Documents_Id_Edit(int idaccount1, List<long> List_No_Access_Customer_Coding, out string Name_Family_userName)
		{
			using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
			{
				Name_Family_userName = "";
				var _Accounting_Documents_Id_Edit = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == idaccount1).FirstOrDefault();
				if (_Accounting_Documents_Id_Edit == null)
					return null;
				// An empty denied list can never match, so only a null list skips the check.
				if (List_No_Access_Customer_Coding != null && _Accounting_Documents_Id_Edit.AccountingDocDetails.Any(a => List_No_Access_Customer_Coding.Contains(a.AccountingDocDetail_Coding ?? 0)))
				{
					SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUserAnnotation", "کد یا کدهایی این فرم وجود دارند که شما مجاز به مشاهده آنها نیستید \n درصورت نیاز با مدیر سیستم تماس بگیرید"), Lang.ChangLanguage("Header.LimitedUser", "محدودیت دسترسی به کد"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return null;
				}

				Name_Family_userName = _Accounting_Documents_Id_Edit.User != null ?	_Accounting_Documents_Id_Edit.User.Users_Name + " " + _Accounting_Documents_Id_Edit.User.Users_Family + " (" + _Accounting_Documents_Id_Edit.User.Users_UserName + ") " : "";
				return _Accounting_Documents_Id_Edit;
			}
		}
		/// <summary>
		/// The next document number is the highest non-recycled IDCode plus 1 (42 gives 43), or 1
		/// when the table is empty. Unlike Load_End_Number, recycled documents are ignored here. A
		/// caller can pass its own context to have the number read through that context; the method
		/// returns 0 on failure.
		/// </summary>
		public decimal Load_Accounting_Documents_Registeration(AccountingDataContextDataContext dbCon1 = null)
		{
			try
			{
				if (dbCon1 != null)
				{
					if (dbCon1.AccountingDocuments.Any())
					{
						var _AccountingDocument_ID = dbCon1.AccountingDocuments.Where(p => p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null).Max(p => p.AccountingDocument_IDCode ?? 0);
						return _AccountingDocument_ID + 1;
					}
					return 1;
				}

				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					if (dbCon.AccountingDocuments.Any())
					{
						var _AccountingDocument_ID = dbCon.AccountingDocuments.Where(p => p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null).Max(p => p.AccountingDocument_IDCode ?? 0);
						return _AccountingDocument_ID + 1;
					}
					return 1;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return 0;
		}

		/// <summary>
		/// Returns the non-recycled document with this primary key. It returns null when there is
		/// no match or when an exception occurs.
		/// </summary>
		public AccountingDocument GetCheckExitID(int? _AccDocument_ID)
		{
			try
			{
				using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
				{
					var _AccDocument = dbCon.AccountingDocuments.Where(c => c.AccountingDocument_ID == _AccDocument_ID &&
					 (c.AccountingDocument_Recycle == null || c.AccountingDocument_Recycle == false)).FirstOrDefault();

					return _AccDocument;
				}
			}
			catch (Exception ex)
			{
				SharedDLL.ClassExceptions.exeption(ex, "");
			}
			return null;
		}
	}
}
