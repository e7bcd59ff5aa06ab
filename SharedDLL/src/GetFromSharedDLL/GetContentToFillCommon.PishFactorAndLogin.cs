/*
 * FillPishFactor copies one PishFactor record and its lines into a ClassFactor, builds each line's
 * attribute title, and then sums discount, dues, tax and amount into a net total. UserLoginCheck
 * looks up an active user by name and checks the password. On its first successful login it
 * replaces a plain stored password with a SHA-512 hash and sets ChangeUser, so every later login
 * goes through CipherUtility.VerifyHash. Both methods open their own context and log exceptions
 * through ClassExceptions.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
      
        /// <summary>
        /// When no record matches FactorID, an empty ClassFactor with default values is returned
        /// rather than null; null comes only from a caught exception, so callers must handle both
        /// cases.
        /// </summary>
        public ClassFactor FillPishFactor(int? FactorID)
        {
            try
            {
                ClassFactor lstFactor = new ClassFactor();

                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var factorLoad = dbCon.PishFactors.Where(w => w.PishFactor_ID == FactorID).FirstOrDefault();
                    var lstUnit = dbCon.Units.ToList();
                    if (factorLoad != null)
                    {
                        lstFactor.CurrencyName = "";
                        // Customer is read without a null check, so a record with no customer
                        // throws here, and the method then returns null through the catch.
                        lstFactor.CustomerName = factorLoad.Customer.Customer_Name + " " + factorLoad.Customer.Customer_family + "   " + factorLoad.Customer.Customer_CustomerCode;
                        lstFactor.Factor_ClearingDate = factorLoad.PishFactor_ClearingDate;
                        lstFactor.Factor_CompanyID = factorLoad.PishFactor_CompanyID == null ? (decimal?)null : (decimal)factorLoad.PishFactor_CompanyID;
                        lstFactor.Factor_CustomerID = factorLoad.PishFactor_CustomerID;
                        lstFactor.Factor_DateSet = factorLoad.PishFactor_DateSet;
                        lstFactor.Factor_Description = factorLoad.PishFactor_Description;
                        lstFactor.Factor_EditID = factorLoad.PishFactor_EditID == null ? (decimal?)null : (decimal)factorLoad.PishFactor_EditID;
                        lstFactor.Factor_FactorDate = factorLoad.PishFactor_FactorDate;
                        lstFactor.Factor_FactorNum = factorLoad.PishFactor_FactorNum;
                        lstFactor.Factor_ID = factorLoad.PishFactor_ID;
                        // A null status is stored as 0, which matches SetPishFactorStatusString,
                        // where null and 0 both give the not-confirmed text.
                        lstFactor.StatusID = factorLoad.PishFactor_Status == null ? 0 : (int)factorLoad.PishFactor_Status;
                        lstFactor.Status = SetPishFactorStatusString(factorLoad.PishFactor_Status);
                        lstFactor.Factor_USID = factorLoad.PishFactor_USID;
                        lstFactor.Factor_VisitorAmount = factorLoad.PishFactor_VisitorAmount;
                        lstFactor.Factor_VisitorID = factorLoad.PishFactor_VisitorID;
                        lstFactor.Factor_VisitorPercent = factorLoad.PishFactor_VisitorPercent;
                        lstFactor.VisitorName = factorLoad.Visitor == null ? "" : factorLoad.Visitor.Visitor_Name + " " + factorLoad.Visitor.Visitor_Family;
                        lstFactor.Factor_ReferID = factorLoad.PishFactor_ReferID;
                        //--------------------- محاسبه تخفیف و مجموع جمع کل
                        lstFactor.FactorDetailList = factorLoad.PishFactorDeatails.Select(s => new ClassFactorDetail
                        {
                            FactorDetail_MainFactoDetailID = s.PishFactorDetail_MainFactoDetailID,
                            FactorDetail_ReferFactoDetailID = s.PishFactorDetail_ReferFactoDetailID,
                            FactorDetail_ReferFactoDetailCode = s.PishFactorDetail_ReferFactoDetailCode,
                            FactorDetail_ReferFactoDetailDate = s.PishFactorDetail_ReferFactoDetailDate,
                            FactorDetail_ReferPishFactorNum = s.PishFactorDetail_ReferPishFactorNum,
                            FactorDetail_ReferPishFactorDate = s.PishFactorDetail_ReferPishFactorDate,
                            FactorDetail_Fee = s.PishFactorDetail_FeeAmount ?? 0,
                            FactorDetail_Count = s.PishFactorDetail_Count ?? 0,
                            FactorDetail_DiscountAmount = s.PishFactorDetail_DiscountAmount1 ?? 0,
                            FactorDetail_DiscountAmount2 = s.PishFactorDetail_DiscountAmount12 ?? 0,
                            FactorDetail_TotalAmount = s.PishFactorDetail_TotalAmount ?? 0,
                            FactorDetail_TaxAmount = s.PishFactorDetail_TaxAmount ?? 0,
                            FactorDetail_DuesAmount = s.PishFactorDetail_DuesAmount ?? 0,
                            lstAttributeDynamic = s.PishFactorDetailAttributes.Select(a => new csDynamicAttributeProduct { AttributeVauleID = a.PishFactorDetailAttribute_AttributeValueID, FactorDetailID = s.PishFactorDetail_ID }).ToList(),
                        }).ToList();
                        // Only values of non-recycled attributes with Attribute_Type 0 are loaded;
                        // a line attribute whose value is not in this list adds nothing to its
                        // title.
                        var lstAttrib = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        foreach (var item in lstFactor.FactorDetailList)
                        {
                            foreach (var attrib in item.lstAttributeDynamic)
                        {
                            var vales = lstAttrib.Where(w => w.AttributeVlue_ID == attrib.AttributeVauleID).FirstOrDefault();
                            // Each matched value gets a trailing comma, so values "A" and "B" give
                            // "A,B,".
                            item.AttributesTitle += (vales == null) ? "" : vales.AttributeVlue_StringValue + ",";
                        }
                        }
                        lstFactor.Factor_UserName = factorLoad.User == null ? "" : factorLoad.User.Users_Name + " " + factorLoad.User.Users_Family;
                        //--------- مجموع تخفیف 
                        lstFactor.Factor_TotalDiscount = lstFactor.FactorDetailList.Sum(s => s.FactorDetail_DiscountAmount) + lstFactor.FactorDetailList.Sum(s => s.FactorDetail_DiscountAmount2) + lstFactor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == (int)TypeFactorItem.Discount).Sum(s => s.FactorDetail_Fee);
                        //--- مجموع عوارض
                        lstFactor.Factor_TotalDues = lstFactor.FactorDetailList.Sum(s => s.FactorDetail_DuesAmount) + lstFactor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == (int)TypeFactorItem.Dues).Sum(s => s.FactorDetail_TotalAmount);
                        //--- مجموع مالیات
                        lstFactor.Factor_TotalTax = lstFactor.FactorDetailList.Sum(s => s.FactorDetail_TaxAmount) + lstFactor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == (int)TypeFactorItem.Vat).Sum(s => s.FactorDetail_TotalAmount);
                        //----مجموع مبلغ
                        lstFactor.Factor_TotalAmount = lstFactor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID != (int)TypeFactorItem.Discount && w.FactorDetail_ReferFactoDetailID != (int)TypeFactorItem.Vat && w.FactorDetail_ReferFactoDetailID != (int)TypeFactorItem.Dues && w.FactorDetail_ReferFactoDetailID == null).Sum(s => s.FactorDetail_Fee * s.FactorDetail_Count);

                        // Factor_TotalAmount sums fee times count only over lines whose
                        // ReferFactoDetailID is null. Discount, dues and tax each add the per-line
                        // amounts plus the lines that refer to their TypeFactorItem. Example: one
                        // plain line with fee 100, count 3, tax 27 and discount 10 gives 300 + 27
                        // + 0 - 10 = 317.
                        lstFactor.Factor_NetTotalAmount = ((lstFactor.Factor_TotalAmount + lstFactor.Factor_TotalTax) + lstFactor.Factor_TotalDues) - lstFactor.Factor_TotalDiscount;
                    }
                }
                // This is reached whether or not a record was found; only the catch path falls
                // through to return null.
                return lstFactor;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns true only when an active user with this name exists and the password matches;
        /// any other outcome, including an exception, leaves false.
        /// </summary>
        public bool UserLoginCheck(string _UserName, string _Password)
        {
            bool b = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A null recycle flag counts as active. If several active users share the
                    // name, only the first one returned is checked.
                    var fm = dbCon.Users.Where(y => y.Users_UserName == _UserName && (y.Users_Recycle == false || 
                    y.Users_Recycle == null)).FirstOrDefault();
                    if (fm != null)
                    {
                        // A null or 0 ChangeUser marks a password still stored as plain text, so
                        // it is compared directly instead of by hash.
                        if (fm.ChangeUser == null || fm.ChangeUser == 0)
                        {
                            if (fm.Users_Password == _Password)
                            {
                                fm.ChangeUser = 1;//true
                                // The flag and the hashed password are saved in the same
                                // SubmitChanges call, so the next login uses the hash branch. If
                                // the save throws, b is never set, and the login fails.
                                fm.Users_Password = CipherUtility.ComputeHash<SHA512Managed>(_Password, null);
                                dbCon.SubmitChanges();
                                b = true;
                            }
                        }
                        else
                        {
                            // Once ChangeUser is set, the stored value is treated as a hash, and a
                            // plain-text comparison would no longer match.
                            if (CipherUtility.VerifyHash<SHA512Managed>(_Password, fm.Users_Password))
                            {
                                b = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return b;

        }
    }
}
