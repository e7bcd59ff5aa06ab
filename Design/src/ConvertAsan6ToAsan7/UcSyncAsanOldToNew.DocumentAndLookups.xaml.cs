/*
 * Copies Asan 6 data into the Asan 7 database: manual journal entries, storages, units and the
 * company record, plus small lookups that translate Asan 6 codes and dates. ConvertDocument groups
 * Asan 6 journal rows by Emp_no and ActionDate. Each group becomes one Asan 7 accounting document,
 * numbered after the current maximum id, with its debit and credit rows. It inserts all headers
 * before all rows through one SqlConnection. StorageSave and VahdKala queue their inserts, submit
 * them once, and then rebuild the lists lstAnbar7 and lstvahed7, which map Asan 6 codes to the new
 * Asan 7 ids by matching names. Those lists are appended to, never cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using Asan;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using SharedDLL;
using DevExpress.Xpf.Grid;
using SharedDLL.DocumentEngine;

using System.Data.Linq.Mapping;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_Control;

using System.Transactions;


namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew
    {
        private void ConvertDocument(UcProgressbar pb)
        {
            try
            {
                // Each SetProgress call updates the caller's progress bar. Every stage of the
                // conversion reports a step here.
                pb.SetProgress(1, "آغاز عملیات دریافت اسناد دستی آسان 6", false);

                var bnkac7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                lstRoznameDescription6 = Asan.RoznameDescription.GetRoznameDescription(AsanAddress);
                var cash = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                // Left-joins each Asan 6 journal row to its Asan 7 customer by customer code, so
                // subnewtbl is null when no customer matches. Rows are grouped by employee number
                // and action date, and each group collects its matching Asan 6 descriptions by
                // employee number. Every group later becomes one accounting document.
                var gtei = (from t1 in lstRozname
                            join newtbl_itm1 in lstCustomerAsan7 on t1.customer_code equals newtbl_itm1.Customer_CustomerCode into newtbl_e
                            from newtbl_itm in newtbl_e.DefaultIfEmpty()
                            group new { rozname = t1, subnewtbl = newtbl_itm } by new
                            {
                                // The key is cast to uint here and widened back to long for the
                                // description join, because uint converts implicitly to long.
                                Emp_no = (uint)t1.Emp_no,
                                ActionDate = t1.ActionDate
                            } into g
                            join P in lstRoznameDescription6 on g.Key.Emp_no equals (long)P.Emp_no into newtbl_dsc
                            select new
                            {
                                Reciveid = g.Key,
                                newtbl = g,
                                newtbl_dsc
                            }).ToList();

                int counter=0;
                // New document ids continue after the highest existing id. If the procedure
                // returns a null maxId, counter stays 0 and the first document gets id 1.
                int? currentMaxid = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId;
                if (currentMaxid != null) counter = (int)currentMaxid;
                List<RowDoc> RowDoclist = new List<RowDoc>();
                List<AccountingDocument> accountingDocumentlist = new List<AccountingDocument>();
                pb.SetProgress(1, "تبدیل اسناد دستی آسان 6 به آسان 7");
                foreach (var item in gtei)
                {
                    // Incremented once per group, before its rows are built. The rows and their
                    // header therefore share the same AccDocumentID and AccountingDocument_ID.
                    counter++;
                    foreach (var accountbed in item.newtbl)
                    {
                        // Codes 28 and 57 debit the person's account. Codes 27 and 58 below do the
                        // mirror image. Any other code adds no rows, but the document header is
                        // still created.
                        if (accountbed.rozname.Atf == 28 || accountbed.rozname.Atf == 57)
                        {
                           // With no matched customer, the account is taken to be a bank. The
                           // bank's assigned code is the PersonID with its first three digits
                           // removed, for example 986012 gives "012", then 12. If no bank has that
                           // code, FirstOrDefault returns null and reading Bank_Coding throws,
                           // which the catch below reports.
                           long? accounting_cash_coding = accountbed.subnewtbl == null ? bnkac7.Where(w => w.Bank_AssignAsanCode == Convert.ToInt32(accountbed.rozname.PersonID.ToString().Substring(3))).FirstOrDefault().Bank_Coding : accountbed.subnewtbl.Customer_Coding;
                            RowDoclist.Add(new RowDoc()
                            {
                                AccDocumentID = counter,
                                CodingID = accounting_cash_coding,
                                Count = null,
                                DebtorAmount = Convert.ToDecimal(accountbed.rozname.Price),
                                CreditorAmount = (null),
                                Description = "",
                                Row = null
                            });
                       
                            // For a PersonID beginning with "986", the debit just added is offset
                            // by a credit on the same account. The amount is then debited to the
                            // first Cash record's coding, so the amount ends up moved onto the
                            // cash account.
                            if (accountbed.rozname.PersonID.ToString().StartsWith("986"))
                            {
                                RowDoclist.Add(new RowDoc()
                                {
                                    AccDocumentID = counter,
                                    CodingID = accounting_cash_coding,
                                    Count = null,
                                    DebtorAmount = null,
                                    CreditorAmount = Convert.ToDecimal(accountbed.rozname.Price),
                                    Description = "",
                                    Row = null
                                });
                        
                                RowDoclist.Add(new RowDoc()
                                {
                                    AccDocumentID = counter,
                                    CodingID = cash.Cash_Coding,
                                    Count = null,
                                    DebtorAmount = Convert.ToDecimal(accountbed.rozname.Price),
                                    CreditorAmount = null,
                                    Description = "",
                                    Row = null
                                });
                            }
                        }
                        else if (accountbed.rozname.Atf == 27 || accountbed.rozname.Atf == 58)
                        {
                            // Same account choice as the debit branch: the customer's coding,
                            // otherwise the bank found from PersonID minus its first three digits.
                            long? accounting_cash_coding = accountbed.subnewtbl == null ? bnkac7.Where(w => w.Bank_AssignAsanCode == Convert.ToInt32(accountbed.rozname.PersonID.ToString().Substring(3))).FirstOrDefault().Bank_Coding : accountbed.subnewtbl.Customer_Coding;
                            RowDoclist.Add(new RowDoc()
                            {
                                AccDocumentID = counter,
                                CodingID = accounting_cash_coding,
                                Count = null,
                                    DebtorAmount = null,
                                    CreditorAmount =decimal.Parse(accountbed.rozname.Price.ToString()),
                                    Description = "",
                                    Row = null
                            });
                            // Mirror of the debit case: for "986" accounts the credit is offset by
                            // a debit on the same account, and the amount is credited to the cash
                            // coding.
                            if (accountbed.rozname.PersonID.ToString().StartsWith("986"))
                            {
                                RowDoclist.Add(new RowDoc()
                                {
                                    AccDocumentID = counter,
                                    CodingID = accounting_cash_coding,
                                    Count = null,
                                    DebtorAmount = Convert.ToDecimal(accountbed.rozname.Price),
                                    CreditorAmount = (null),
                                    Description = "",
                                    Row = null
                                });
                                RowDoclist.Add(new RowDoc()
                                {
                                    AccDocumentID = counter,
                                    CodingID = cash.Cash_Coding,
                                    Count = null,
                                    DebtorAmount = null,
                                    CreditorAmount = Convert.ToDecimal(accountbed.rozname.Price),
                                    Description = "",
                                    Row = null
                                });
                            }
                        }
                    }
                    AccountingDocument detail = new AccountingDocument();
                    detail.AccountingDocument_Number = null;
                    detail.AccountingDocument_ReferID = 0;
                    detail.AccountingDocument_IDCode = counter;
                    detail.AccountingDocument_Recycle = false;
                    detail.AccountingDocument_DateDoc = item.Reciveid.ActionDate;
                    detail.AccountingDocument_DateSet = DateTime.Now;
                    // The description comes from the first Asan 6 description matched by employee
                    // number. It is empty when there is none.
                    detail.AccountingDocument_Description = item.newtbl_dsc != null ? item.newtbl_dsc.FirstOrDefault()!=null? item.newtbl_dsc.FirstOrDefault().Description :"": "";
                    detail.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    detail.AccountingDocument_ID = counter;
                    accountingDocumentlist.Add(detail);

                }
                pb.SetProgress(1, "ذخیره اسناد دستی آسان 6 در آسان 7");
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString;
                // Headers are inserted before the detail rows, because each row points to its
                // document through AccDocumentID.
                InsertFactorDocument(accountingDocumentlist, conn);
                InsertFactorDocumentdetail(RowDoclist, conn);
                txbprogress.Text = "0";
            }
            catch (Exception s)
            {
                // Any failure, including a failed bank lookup or a failed insert, ends the whole
                // conversion here. It is passed to the shared exception handler and is not
                // rethrown.
                SharedDLL.ClassExceptions.exeption(s, "");
            }
        }

        /// <summary>
        /// Converts an Asan 6 date string in the pcal calendar. A 6-character value is yymmdd with
        /// the century "13" added in front, and an 8-character value is yyyymmdd. Any other length
        /// returns default(DateTime), not null.
        /// </summary>
        private DateTime? DateTimeConvert(string _datetimest)
        {
            DateTime? k =new DateTime();
            if (_datetimest.Length == 6)
            {
                // For the 6-character form, month 12 day 30 is turned into day 29 before the date
                // is built. For example "991230" becomes year 1399, month 12, day 29.
                if (_datetimest.Substring(2) == "1230")
                {
                    _datetimest = _datetimest.Substring(0, 2) + "1229";
                }
                k = new DateTime(int.Parse("13" + _datetimest.Substring(0, 2)), int.Parse(_datetimest.Substring(2, 2)), int.Parse(_datetimest.Substring(4, 2)), pcal);
            }
            else if (_datetimest.Length == 8)
            {
                k = new DateTime(int.Parse(_datetimest.Substring(0, 4)), int.Parse(_datetimest.Substring(4, 2)), int.Parse(_datetimest.Substring(6, 2)), pcal);
            }
            return k;
        }

        /// <summary>
        /// Maps an Asan 6 customer-kind code from 0 to 9 to the id of the first Asan 7 customer
        /// type whose title contains that code's keyword. Codes outside the range use the same
        /// keyword as 0. If no title contains the keyword, FirstOrDefault yields null and the
        /// lookup throws.
        /// </summary>
        private int SetMahiat(int _idCode)
        {
            int mahiat = 0;

            switch (_idCode)
            {
                case 0:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("آقا")).FirstOrDefault().CustomerType_ID;
                    break;
                case 1:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("خانم")).FirstOrDefault().CustomerType_ID;
                    break;
                case 2:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("شرکت")).FirstOrDefault().CustomerType_ID;
                    break;
                case 3:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("فروشگاه")).FirstOrDefault().CustomerType_ID;
                    break;
                case 4:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("تعاونی")).FirstOrDefault().CustomerType_ID;
                    break;
                case 5:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("اداره")).FirstOrDefault().CustomerType_ID;
                    break;
                case 6:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("کارگاه")).FirstOrDefault().CustomerType_ID;
                    break;
                case 7:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("تولیدی")).FirstOrDefault().CustomerType_ID;
                    break;
                case 8:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("حساب")).FirstOrDefault().CustomerType_ID;
                    break;
                case 9:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("بنگاه")).FirstOrDefault().CustomerType_ID;
                    break;
                default:
                    mahiat = lstMahiat.Where(w => w.CustomerType_Title.Contains("آقا")).FirstOrDefault().CustomerType_ID;
                    break;
            }
            return mahiat;
        }

        private void StorageSave()
        {


            // Entries with code 1 or an empty name are skipped, so no storage is created for them.
            foreach (var item in lstAsan6an)
            {
                if (item.Code == 1 || item.Name == "") continue;
                AccountingDataContext.Storage st = new AccountingDataContext.Storage();
                st.Storage_Name = item.Name;
                st.Storage_DateSet = DateTime.Now;
                st.Storage_USID = DataBase.ClassDataBaseAsan7.USID;
                st.Storage_Receyle = false;
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.InsertOnSubmit(st);
            }
            // The queued inserts are submitted in one call before the mapping is built, so the new
            // Storage_IDs already exist when FillAnbarlistasn7 reads them.
            DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            FillAnbarlistasn7();
        }

        /// <summary>
        /// Matches every Asan 7 storage, both pre-existing and newly inserted, to an Asan 6 entry
        /// by exact name, and records the Asan 6 code and the Asan 7 id in lstAnbar7. When two Asan
        /// 6 entries share a name, the first one wins.
        /// </summary>
        private void FillAnbarlistasn7()
        {

            List<Storage> anbar7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.ToList();
            foreach (var item in anbar7)
            {
                var anbar = lstAsan6an.Where(w => w.Name == item.Storage_Name).FirstOrDefault();
                if (anbar != null)
                {
                    lstAnbar7.Add(new AnbarMoadel { AnbarAs6 = int.Parse(anbar.Code.ToString()), AnbarAs7 = item.Storage_ID, AnbarName = item.Storage_Name });
                }


            }

        }

        /// <summary>
        /// Returns the id of the first company in Asan 7. When there is none, it saves a default
        /// company under the translated header name with empty fields and reads its id back.
        /// </summary>
        private int companySave()
        {
            var ch = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Companies.FirstOrDefault();
            if (ch == null)
            {
                DataBase.ClassEditionTables EditionTable = new DataBase.ClassEditionTables();
                EditionTable.SaveCompany(Lang.ChangLanguage("Header.AsanSoftwareCompany"), "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, null, "", "", "", 0, "", "");

                return DataBase.ClassDataBaseAsan7.asan_dbAsan7.Companies.FirstOrDefault().Company_ID;
            }

            else
            {
                return ch.Company_ID;
            }

        }

        /// <summary>
        /// Inserts one Asan 7 unit for each non-empty Asan 6 unit name and submits them together.
        /// It then maps every Asan 7 unit whose name matches an Asan 6 unit to that unit's Asan 6
        /// ID in lstvahed7, so units that already existed with the same name are mapped too.
        /// </summary>
        private void VahdKala()
        {
            foreach (var item in lstAsan6Vahed)
            {
                if (item.Vahed == "") continue;

                AccountingDataContext.Unit Unit = new AccountingDataContext.Unit();
                Unit.Unit_Unit = item.Vahed;
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.Units.InsertOnSubmit(Unit);

            }

            DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            var lstUnit = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Units.ToList();
            foreach (var item in lstUnit)
            {
                var vahed = lstAsan6Vahed.Where(w => w.Vahed == item.Unit_Unit).FirstOrDefault();
                if (vahed != null)
                {
                    lstvahed7.Add(new vahedMoadel { vahedAs6 = vahed.ID, vahedAs7 = item.Unit_ID, vahedName = item.Unit_Unit });
                }


            }

        }
        /// <summary>
        /// Translates an Asan 6 reference type to the Asan 7 one: 1 and 2 swap, 14 becomes 32 and
        /// 15 becomes 31. Any other value returns 0.
        /// </summary>
        private int GetAtfAsan7(int _referAsan6)
        {
            int k = 0;
            switch (_referAsan6)
            {
                case 1:
                    k = 2;
                    break;
                case 2:
                    k = 1;
                    break;
                case 14:
                    k = 32;
                    break;
                case 15:
                    k = 31;
                    break;
            }
            return k;
        }



        /// <summary>
        /// Stores the chosen visitor's customer code as text in CodeCu. A Customer_ID of 0 or less
        /// means nothing was chosen, so CodeCu is cleared.
        /// </summary>
        private void cmbVisitor_DropDownClosed(object sender, EventArgs e)
        {
            if (ucParentVisitor.CustomerCode.Customer_ID > 0)
            {
                CodeCu = ucParentVisitor.CustomerCode.Customer_CustomerCode.ToString();
            }
            else
            {
                CodeCu = "";
            }
        }
    }
}
