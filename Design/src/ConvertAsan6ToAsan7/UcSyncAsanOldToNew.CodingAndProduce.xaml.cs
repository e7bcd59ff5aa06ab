/*
 * Builds new ledger codes and customer codes, and turns grouped journal rows into production
 * documents, for a control that copies records into the new database. The coding methods read the
 * Codings table, report any exception through ClassExceptions.exeption, and then return 0.
 * CalcutevisAutoCode returns nothing: it writes its result to the CustomerCode field and advances
 * the Cpdcuvis counter, so repeated calls in one run give different codes even when nothing has
 * been saved between them. ConvertProduce reads the lstRozname, lstCustomerAsan7, lstProductAsan7
 * and lstAnbar7 fields and saves one produce document per group. Cheque conversion is handed to a
 * separate converter.
 */
using Asan;
using DataBase;
using Design.ConvertAsan6ToAsan7.ConvertClass;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Controls;

namespace Design.ConvertAsan6ToAsan7
{
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        #region registerCoding
        /// <summary>
        /// Returns the next free child code under the account selected in ucParentAccount. The
        /// width of the suffix depends on the parent: a parent under 1000 gets two digits, one
        /// between 10000 and 100000 gets five, and one between 1000000000 and 10000000000 gets
        /// four. The result is 0 when there is no selection, when the parent is in none of these
        /// ranges (for example 5000), or when an exception occurs.
        /// </summary>
        long CustomerVisCoding()
        {
            long Coding7 = 0;
            try
            {
                if (ucParentAccount.SelectCoding != null && ucParentAccount.SelectCoding.ID > 0)
                {
                    // The children are sorted in ascending order, so the scans below can stop
                    // advancing at the first gap.
                    List<long?> CodingForBank = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.Codings where w.Coding_Parent == ucParentAccount.SelectCoding.Coding select w.Coding_Coding).OrderBy(o => o.Value).ToList();

                    // With no children, the first code is the parent followed by "01", so parent
                    // 101 gives 10101.
                    if (CodingForBank.Count <= 0 && ucParentAccount.SelectCoding.Coding < 1000)
                    {
                        Coding7 = long.Parse(ucParentAccount.SelectCoding.Coding + "01");
                    }
                    else if (CodingForBank.Count > 0 && ucParentAccount.SelectCoding.Coding < 1000)
                    {
                        // The candidate moves up by one each time it equals a child. After a child
                        // skips past it, every later child is larger, so the candidate stays at
                        // the gap. For example, children 10101, 10102 and 10104 under 101 give
                        // 10103, and children 10101 and 10102 also give 10103.
                        long newBankCoding = long.Parse(ucParentAccount.SelectCoding.Coding + "01");
                        foreach (var item in CodingForBank)
                        {
                            if (item.Value == newBankCoding)
                                newBankCoding++;
                            else
                                Coding7 = newBankCoding;

                            // This compares values and always fires on the last element. It is the
                            // step that stores the answer when the children have no gap.
                            if (item == CodingForBank[CodingForBank.Count - 1])
                                Coding7 = newBankCoding;
                        }
                    }

                    else if (CodingForBank.Count <= 0 && ucParentAccount.SelectCoding.Coding > 10000 && ucParentAccount.SelectCoding.Coding < 100000)
                    {
                        // For example, parent 10102 with no children gives 1010200001.
                        Coding7 = long.Parse(ucParentAccount.SelectCoding.Coding + "00001");
                    }

                    else if (CodingForBank.Count > 0 && ucParentAccount.SelectCoding.Coding > 10000 && ucParentAccount.SelectCoding.Coding < 100000)
                    {
                        // This is the same gap scan, with a five-digit suffix that starts at
                        // 00001.
                        long newBankCoding = long.Parse(ucParentAccount.SelectCoding.Coding + "00001");
                        foreach (var item in CodingForBank)
                        {
                            if (item.Value == newBankCoding)
                                newBankCoding++;
                            else
                                Coding7 = newBankCoding;

                            if (item == CodingForBank[CodingForBank.Count - 1])
                                Coding7 = newBankCoding;
                        }
                    }
                    else if (CodingForBank.Count <= 0 && ucParentAccount.SelectCoding.Coding > 1000000000 && ucParentAccount.SelectCoding.Coding < 10000000000)
                    {
                        // A ten-digit parent gets a four-digit suffix, which gives a
                        // fourteen-digit code ending in 0001.
                        Coding7 = long.Parse(ucParentAccount.SelectCoding.Coding + "0001");
                    }

                    else if (CodingForBank.Count > 0 && ucParentAccount.SelectCoding.Coding > 1000000000 && ucParentAccount.SelectCoding.Coding < 10000000000)
                    {
                        // This is the same gap scan, starting from the parent followed by 0001.
                        long newBankCoding = long.Parse(ucParentAccount.SelectCoding.Coding + "0001");
                        foreach (var item in CodingForBank)
                        {
                            if (item.Value == newBankCoding)
                                newBankCoding++;
                            else
                                Coding7 = newBankCoding;

                            if (item == CodingForBank[CodingForBank.Count - 1])
                                Coding7 = newBankCoding;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is reported and Coding7 keeps its value. In practice this is 0,
                // because every assignment above comes after the step that can throw.
                ClassExceptions.exeption(ex, "");
            }



            return Coding7;
        }


        /// <summary>
        /// Sets CustomerCode for a new customer under the parent code in CodeCu, or at top level
        /// when CodeCu is empty. Cpdcuvis is added to the results that are based on counts. This
        /// keeps codes apart when several are handed out in one run before any of them is stored.
        /// </summary>
        void CalcutevisAutoCode()
        {
            try
            {
                // "0" means top level. A non-numeric CodeCu makes Convert.ToInt64 throw, and the
                // catch then leaves CustomerCode unchanged.
                string parent = "0";
                if (CodeCu != "")
                    parent = CodeCu;
                // Only children of this parent that are not in the recycle bin are kept, and a
                // null Recycle flag counts as not recycled. They are ordered by code so the loop
                // below can find the first gap.
                List<AccountingDataContext.Customer> lstCustomer = lstCustomerAsan7.Where(w => w.Customer_ParentNum == Convert.ToInt64(parent) && (w.Customer_Recycle == false || w.Customer_Recycle == null)).OrderBy(c => c.Customer_CustomerCode).ToList();

                // These are the starting candidates for the three code shapes: full top-level
                // codes from 101, a three-digit suffix, and a six-digit suffix.
                int CodeCp = 101;
                string CodeGrCale3 = "001";
                string CodeGr6Cale = "000001";

                //مشتری بدون کاربر
                if (lstCustomer.Count <= 0 && Convert.ToInt64(parent) == 0)
                {
                    // With no top-level customers, the result is 101 plus the counter, so Cpdcuvis
                    // 2 gives "103".
                    if (Cpdcuvis == 0)
                        CustomerCode = "101";
                    else
                        CustomerCode = (int.Parse("101") + (Cpdcuvis)).ToString();
                    Cpdcuvis++;
                    return;
                }

                else if (lstCustomer.Count <= 0 && parent.Length < 12)
                {
                    // The sum is padded back to three digits, so with Cpdcuvis 1 the result is
                    // "002".
                    CustomerCode = (int.Parse("001") + Cpdcuvis).ToString("000");

                    Cpdcuvis++;
                    return;

                }

                else if (lstCustomer.Count <= 0 && parent.Length == 12)
                {
                    // A twelve-digit parent with no children gets a six-digit suffix, so Cpdcuvis
                    // 3 gives "000004". A longer parent with no children matches no branch, the
                    // loop does not run, and CustomerCode keeps its previous value.
                    CustomerCode = (int.Parse("000001") + Cpdcuvis).ToString("000000");
                    Cpdcuvis++;
                    return;
                }

                // lstCustomer holds the children of a single parent, so every element takes the
                // same branch below.
                for (int i = 0; i < lstCustomer.Count; i++)
                {
                    //بدست آوردن برای مشتری بدون کاربر 
                    //قبلا توی دیتابیس ثمت شده

                    if (lstCustomer[i].Customer_ParentNum == 0)
                    {
                        // The fallback when no gap is found is 101 plus the list size plus
                        // Cpdcuvis. For codes 101, 102, 103 and Cpdcuvis 0 this gives 104, and the
                        // check below then finds no gap, so 104 stands.
                        if (i == lstCustomer.Count - 1)
                            CustomerCode = (101 + lstCustomer.Count + Cpdcuvis).ToString();

                        // The first code that differs from the running candidate marks a gap, and
                        // the candidate wins over the fallback. For codes 101, 102, 104 the
                        // candidate reaches 103 at the third item, so CustomerCode becomes "103".
                        if (lstCustomer[i].Customer_CustomerCode != CodeCp)
                        {
                            CustomerCode = CodeCp.ToString();
                            break;
                        }
                        else
                            CodeCp++;
                    }
                    else
                    {
                        if (lstCustomer[i].Customer_ParentNum.ToString().Length < 12)
                        {
                            // Only the last three digits of each child are compared. A code with
                            // fewer than three digits makes Substring throw, which ends in the
                            // catch without a new code.
                            string codingCusstomer3 = lstCustomer[i].Customer_CustomerCode.ToString().Substring(lstCustomer[i].Customer_CustomerCode.ToString().Length - 3, 3);

                            if (i == lstCustomer.Count - 1)
                            {
                                // The fallback is 1 plus the list size plus Cpdcuvis, padded to
                                // three digits. Two children with Cpdcuvis 0 give "003".
                                int CodeCusByNumberComming = int.Parse((1 + lstCustomer.Count + (int.Parse(Cpdcuvis.ToString()))).ToString());
                                if (CodeCusByNumberComming < 10)
                                    CustomerCode = "00" + CodeCusByNumberComming;
                                else if (CodeCusByNumberComming < 100)
                                    CustomerCode = "0" + CodeCusByNumberComming;
                                else
                                    CustomerCode = CodeCusByNumberComming.ToString();
                            }

                            // In this branch CustomerCode receives only the suffix, whereas the
                            // top-level branch gives the full code.
                            if (codingCusstomer3 != CodeGrCale3)
                            {
                                CustomerCode = CodeGrCale3;
                                break;
                            }
                            else
                            {
                                // The candidate advances while keeping its three-digit form, so
                                // "009" becomes "010".
                                int newCodeProductgroupen = Convert.ToInt32(CodeGrCale3);
                                newCodeProductgroupen++;

                                if (newCodeProductgroupen < 10)
                                    CodeGrCale3 = "00" + newCodeProductgroupen.ToString();
                                else
                                    if (newCodeProductgroupen < 100)
                                    CodeGrCale3 = "0" + newCodeProductgroupen.ToString();
                                else
                                    CodeGrCale3 = newCodeProductgroupen.ToString();
                            }
                        }

                        else if (lstCustomer[i].Customer_ParentNum.ToString().Length == 12)
                        {
                            // Children of twelve-digit parents are compared on their last six
                            // digits.
                            string codingCusstomer6 = lstCustomer[i].Customer_CustomerCode.ToString().Substring(lstCustomer[i].Customer_CustomerCode.ToString().Length - 6, 6);

                            if (i == lstCustomer.Count - 1)
                            {
                                // On the last child, a fallback of 1 plus the list size plus
                                // Cpdcuvis is written with zero padding. Four children with
                                // Cpdcuvis 0 give "000005".
                                int CodeCusByNumberComming = int.Parse((1 + lstCustomer.Count + (int.Parse(Cpdcuvis.ToString()))).ToString());
                                if (CodeCusByNumberComming < 10)
                                    CustomerCode = "00000" + CodeCusByNumberComming;
                                else if (CodeCusByNumberComming < 100)
                                    CustomerCode = "0000" + CodeCusByNumberComming;
                                else
                                    if (CodeCusByNumberComming < 1000)
                                    CustomerCode = "000" + CodeCusByNumberComming;
                                else
                                    if (CodeCusByNumberComming < 10000)
                                    CodeGr6Cale = "00" + CodeCusByNumberComming.ToString();
                                else
                                    if (CodeCusByNumberComming < 100000)
                                    CustomerCode = "0" + CodeCusByNumberComming;
                                else
                                    CustomerCode = CodeCusByNumberComming.ToString();
                            }

                            // As in the three-digit branch, a suffix that differs from the
                            // candidate ends the scan with the candidate as the code.
                            if (codingCusstomer6 != CodeGr6Cale)
                            {
                                CustomerCode = CodeGr6Cale;
                                break;
                            }
                            else
                            {
                                // The candidate advances and is padded back to six digits, so
                                // "000099" becomes "000100".
                                int newCodeCustomer = Convert.ToInt32(CodeGr6Cale);
                                newCodeCustomer++;
                                if (newCodeCustomer < 10)
                                    CodeGr6Cale = "00000" + newCodeCustomer.ToString();
                                else
                                    if (newCodeCustomer < 100)
                                    CodeGr6Cale = "0000" + newCodeCustomer.ToString();
                                else
                                    if (newCodeCustomer < 1000)
                                    CodeGr6Cale = "000" + newCodeCustomer.ToString();
                                else
                                    if (newCodeCustomer < 10000)
                                    CodeGr6Cale = "00" + newCodeCustomer.ToString();
                                else
                                    if (newCodeCustomer < 100000)
                                    CodeGr6Cale = "0" + newCodeCustomer.ToString();
                                else
                                    CodeGr6Cale = newCodeCustomer.ToString();
                            }
                        }
                    }

                }
                // Counts one more code handed out in this run, even when no code was found. The
                // empty-list branches count their code before returning early; it is skipped when
                // an exception is thrown.
                Cpdcuvis++;
            }
            catch (Exception ex)
            {
                // CustomerCode is not changed by the failing step, and Cpdcuvis is not advanced.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the same gap search as CustomerVisCoding, but the parent comes from
        /// Coding_CodingSt. The selection in ucParentAccount is only checked for being set; its
        /// value is not used. For example, parent 10201 with children 1020100001 and 1020100002
        /// gives 1020100003.
        /// </summary>
        long CustomercCoding(long Coding_CodingSt)
        {
            long Coding7 = 0;

            try
            {
                if (ucParentAccount.SelectCoding != null && ucParentAccount.SelectCoding.ID > 0)
                {
                    // Children of the given parent are sorted in ascending order for the gap scan.
                    List<long?> CodingForCus = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.Codings where w.Coding_Parent == Coding_CodingSt select w.Coding_Coding).OrderBy(o => o.Value).ToList();

                    if (CodingForCus.Count <= 0 && Coding_CodingSt < 1000)
                    {
                        // With no children, a parent under 1000 gets "01" appended, so 102 gives
                        // 10201.
                        Coding7 = long.Parse(Coding_CodingSt + "01");
                    }
                    else if (CodingForCus.Count > 0 && Coding_CodingSt < 1000)
                    {
                        // The candidate passes each child it equals. The last child writes the
                        // candidate whether or not a gap was found earlier.
                        long newCusCoding = long.Parse(Coding_CodingSt + "01");
                        foreach (var item in CodingForCus)
                        {
                            if (item.Value == newCusCoding)
                                newCusCoding++;
                            else
                                Coding7 = newCusCoding;


                            if (item == CodingForCus[CodingForCus.Count - 1])
                                Coding7 = newCusCoding;
                        }

                    }

                    else if (CodingForCus.Count <= 0 && Coding_CodingSt > 10000 && Coding_CodingSt < 100000)
                    {
                        // A five-digit parent with no children gets "00001" appended.
                        Coding7 = long.Parse(Coding_CodingSt + "00001");
                    }

                    else if (CodingForCus.Count > 0 && Coding_CodingSt > 10000 && Coding_CodingSt < 100000)
                    {
                        long newCusCoding = long.Parse(Coding_CodingSt + "00001");
                        foreach (var item in CodingForCus)
                        {
                            if (item.Value == newCusCoding)
                                newCusCoding++;
                            else
                                Coding7 = newCusCoding;

                            if (item == CodingForCus[CodingForCus.Count - 1])
                                Coding7 = newCusCoding;
                        }
                    }
                    else if (CodingForCus.Count <= 0 && Coding_CodingSt > 1000000000 && Coding_CodingSt < 10000000000)
                    {
                        // A ten-digit parent with no children gets "0001" appended.
                        Coding7 = long.Parse(Coding_CodingSt + "0001");
                    }

                    else if (CodingForCus.Count > 0 && Coding_CodingSt > 1000000000 && Coding_CodingSt < 10000000000)
                    {
                        long newCusCoding = long.Parse(Coding_CodingSt + "0001");
                        foreach (var item in CodingForCus)
                        {
                            if (item.Value == newCusCoding)
                                newCusCoding++;
                            else
                                Coding7 = newCusCoding;

                            if (item == CodingForCus[CodingForCus.Count - 1])
                                Coding7 = newCusCoding;
                        }
                    }
                }



            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return Coding7;
        }


        /// <summary>
        /// Returns a code under the fixed parent 10102. Unlike the two methods above, it takes the
        /// highest existing child plus one and does not fill gaps. For example, children 1010200001
        /// and 1010200005 give 1010200006.
        /// </summary>
        long BankCoding()
        {
            long BankCoding = 0;

            try
            {
                #region کدینگ بانک

                Table<AccountingDataContext.Coding> Coder = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Codings;
                List<long?> CodingForBank = Coder.Where(w => w.Coding_Parent == Convert.ToInt64("10102"))
                      .Select(s => s.Coding_Coding).OrderBy(o => o.Value).ToList();
                if (CodingForBank.Count <= 0)
                {
                    // With no children, the first code is the parent followed by 00001.
                    BankCoding = long.Parse("1010200001");
                }

                else if (CodingForBank.Count > 0)
                {
                    long Max = CodingForBank.Max(p => p.Value) + 1;
                    BankCoding = Max;
                }
                #endregion

            }
            catch (Exception ex)
            {

                // On failure the method reports the error and returns 0.
                ClassExceptions.exeption(ex, "");
            }
            return BankCoding;
        }
        #endregion

        /// <summary>
        /// Converts production rows into produce documents, one per group of rows. This method has
        /// no catch, so an exception here stops the remaining groups.
        /// </summary>
        void ConvertProduce(UcProgressbar pb)
        {
            #region تولید

            pb.SetProgress(1, "دریافت اطلاعات از آسان 6", false, 1);
            // Keeps only rows with Atf 25, 26, 36 or 37 and groups them by SND and ActionDate. The
            // query runs lazily, when the foreach enumerates it.
            var lstgr = lstRozname.Where(w => w.Atf == 36 || w.Atf == 37 || w.Atf == 25 || w.Atf == 26).GroupBy(p => new { p.SND, p.ActionDate }).Select(d => new
            {
                idsn = d.Key,

                insert = d
            });

            List<csConsumeProduceCount> lstCountConsumeProduce = new List<csConsumeProduceCount>();

            List<csProduceDetail> lstproducedetail = new List<csProduceDetail>();


            // Sets the fallback store for product lines whose old store has no mapping: the first
            // Storage's ID, or 1 when the table is empty.
            int ER7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault() != null ? DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault().Storage_ID : 1;

            pb.SetProgress(1, "تبدیل تولید از آسان 6 به آسان 7", false, 1);
            foreach (var item in lstgr)
            {
                // Fresh lists are created for each group, so lines from one document do not carry
                // into the next. lstCountConsumeProduce stays empty when it is passed on.
                lstCountConsumeProduce = new List<csConsumeProduceCount>();
                lstproducedetail = new List<csProduceDetail>();

                foreach (Asan.Rozname item2 in item.insert)
                {
                    // A row with a PersonID becomes a customer line even if it also has a KalaID.
                    // Only rows with PersonID 0 reach the product branch.
                    if (item2.PersonID != 0)
                    {
                        // The customer is matched by a code equal to PersonID. Rows with no match
                        // are dropped without a line.
                        AccountingDataContext.Customer cus = lstCustomerAsan7.Where(w => w.Customer_CustomerCode == item2.PersonID).FirstOrDefault();
                        if (cus != null)
                        {
                            csProduceDetail detail2 = new csProduceDetail();
                            // Type 2 marks customer lines, while product lines below use 1 and 3.
                            detail2.ProduceDetail_ProductAndCustomerType = new int?(2);
                            detail2.ProduceDetail_ProductAndCustomerCode = cus.Customer_CustomerCode.Value;
                            detail2.ProduceDetail_Coding = cus.Customer_Coding;

                            detail2.ProduceDetail_ProductAndCustomerName = cus.Customer_Name + " " + cus.Customer_family;
                            // Atf 36 is posted as credit and 37 as debit. Customer rows with Atf
                            // 25 or 26 get a count but no fee or amount. The fee is Price divided
                            // by Tedad, so Price 1200 and Tedad 4 give 300. A Tedad of 0 throws
                            // DivideByZeroException.
                            if (item2.Atf == 36) //مشتری بستانکار
                            {
                                detail2.ProduceDetail_Fee = decimal.Parse(item2.Price.ToString()) / decimal.Parse(item2.Tedad.ToString());


                                detail2.ProduceDetail_TotalAmountBes = decimal.Parse(item2.Price.ToString());
                            }
                            else if (item2.Atf == 37)//مشتری بدهکار
                            {

                                detail2.ProduceDetail_Fee = decimal.Parse(item2.Price.ToString()) / decimal.Parse(item2.Tedad.ToString());
                                detail2.ProduceDetail_TotalAmountBed = decimal.Parse(item2.Price.ToString());
                            }
                            // Count and CountOld both start at the row's Tedad.
                            detail2.ProduceDetail_Count = decimal.Parse(item2.Tedad.ToString());

                            detail2.ProduceDetail_CountOld = decimal.Parse(item2.Tedad.ToString());

                            lstproducedetail.Add(detail2);
                        }
                    }
                    else if (item2.KalaID != 0)
                    {
                        AccountingDataContext.Product prd = lstProductAsan7.Where(w => w.Product_Code == item2.KalaID).FirstOrDefault();

                        if (prd != null)
                        {
                            csProduceDetail detaila = new csProduceDetail();

                            // Atf 37 and 26 become debit lines of type 3, and Atf 36 and 25 become
                            // credit lines of type 1.
                            if (item2.Atf == 37 || item2.Atf == 26)
                            {
                                detaila.ProduceDetail_ProductAndCustomerType = new int? (3);
                                detaila.ProduceDetail_ProductAndCustomerCode = prd.Product_Code.Value;
                                detaila.ProduceDetail_Fee = decimal.Parse(item2.Price.ToString()) / decimal.Parse(item2.Tedad.ToString());
                                detaila.ProduceDetail_TotalAmountBed = decimal.Parse(item2.Price.ToString());
                            }
                            else if (item2.Atf == 36 || item2.Atf == 25)
                            {

                                detaila.ProduceDetail_ProductAndCustomerType = new int?(1);
                                detaila.ProduceDetail_ProductAndCustomerCode = prd.Product_Code.Value;
                                detaila.ProduceDetail_Fee = decimal.Parse(item2.Price.ToString()) / decimal.Parse(item2.Tedad.ToString());
                                detaila.ProduceDetail_TotalAmountBes =decimal.Parse(item2.Price.ToString());
                            }
                            // Every product line is posted to coding 70101.
                            detaila.ProduceDetail_Coding = 70101;
                            detaila.ProduceDetail_CountOld = decimal.Parse(item2.Tedad.ToString());
                            detaila.ProduceDetail_Count = decimal.Parse(item2.Tedad.ToString());
                            // The old store ID is mapped through lstAnbar7, and ER7 is used when
                            // there is no mapping.
                            if (lstAnbar7.Where(w => w.AnbarAs6 == item2.AnbarID).FirstOrDefault() != null)
                            {
                                detaila.ProduceDetail_StoreID = lstAnbar7.Where(w => w.AnbarAs6 == item2.AnbarID).FirstOrDefault().AnbarAs7;
                            }
                            else
                            {
                                detaila.ProduceDetail_StoreID = ER7;
                            }
                            lstproducedetail.Add(detaila);
                        }
                    }
                }

                SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce clsproduceEdit = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce();

                // The header takes the group's ActionDate and starts with total 0 and accounting
                // document 0. It is saved even when no row in the group matched a customer or
                // product, in which case the detail list is empty.
                clsproduceEdit.SaveProduceDocument(new AccountingDataContext.ProduceDocHeader { ProduceDocHeader_Description = "", ProduceDocHeader_Date = item.idsn.ActionDate, ProduceDocHeader_DateSet = DateTime.Now, ProduceDocHeader_Recycle = false, ProduceDocHeader_AccountingDocId = 0, ProduceDocHeader_TotalAmount = 0, ProduceDocHeader_USID = SharedClassStatic.USID }, lstproducedetail, 0, lstCountConsumeProduce, 1);
            }
            #endregion

        }

        /// <summary>
        /// Delegates cheque conversion and passes this control, the bank journal rows, the existing
        /// cheques, the journal, the customers and the progress bar.
        /// </summary>
        void ConvertCheckOperationnew(UcProgressbar pb)
        {
            new Design.ConvertAsan6ToAsan7.ConvertClass.csChequeOperationConvert().ConvertCheque(this, lstroznamebankasn6, lstAllcheck7, lstRozname, lstCustomerAsan7, pb);
        }
    }
}
