/*
 * Reads rows of the Codings table and checks whether a code is referenced by accounting document
 * details or code configuration rows. Each method opens its own data context through
 * GetContaxt().GetContaxta(1, ""), runs one query, and disposes the context when its using block
 * ends. No state is shared between calls, so the methods can be called in any order. Any exception
 * is passed to ClassExceptions.exeption, and the method then returns the default value it set
 * before the try block. Most queries treat a row as active when its recycle flag is false or null.
 */
using AccountingDataContext;
using SharedDLL;
using System.Linq;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using SharedDLL.fld_ControlClass;


namespace DataBase.GetFromDatabase
{
    public class GetCodingOperationLoad
    {

        public Coding GetCoding(long CodingSearch)
        {
            // Starts as an empty Coding, so callers get a blank object rather than null both when
            // nothing matches and when the query throws.
            Coding _Coding = new Coding();
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Matches on the code value Coding_Coding, not the key Coding_ID. Recycled
                    // rows count as absent, and if several active rows share the code, the first
                    // one returned is used.
                    Coding coding = _AccountingDataContextDataContext.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding == CodingSearch).FirstOrDefault();
                    if (coding != null)
                    {
                        _Coding = coding;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _Coding;
        }

        public List<Coding> GetCodingList(long Parent) 
        {
            List<Coding>  _Coding = new List<Coding>();
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns the active direct children of Parent, sorted ascending by code
                    // value. The list is empty when there are no children or the query fails.
                    _Coding = _AccountingDataContextDataContext.Codings.Where(w => w.Coding_Parent == Parent &&( w.Coding_Recycle == false || w.Coding_Recycle == null)).OrderBy(o=>o.Coding_Coding).ToList();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _Coding;
        }

        public bool GetCodingExist(long _coding)
        {
            bool exists = false;
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Despite the method name, this is true only when some active row has _coding
                    // as its Coding_Parent, meaning the code has children. It does not test
                    // whether the code itself exists.
                    exists = _AccountingDataContextDataContext.Codings.Where(w => w.Coding_Parent == _coding && (w.Coding_Recycle == false|| w.Coding_Recycle==null)).Any();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return exists;
        }

        public int? GetCodingType(int? _codingID)
        {
            int? _codingType = 0;
            try
            {
                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Looks the row up by Coding_ID without a recycle filter. A missing row and a
                    // null Coding_Type both become 0 through ??, so a successful call never
                    // returns null.
                    _codingType = _AccountingDataContextDataContext.Codings.Where(w => w.Coding_ID == _codingID)
                        .Select(s => s.Coding_Type).FirstOrDefault() ?? 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _codingType;
        }


        public bool GetAccountingDocumentExist(long _coding)
        {
            bool exists = false;
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only the owning AccountingDocument's recycle flag is checked. Detail rows
                    // under an active document count however they are marked themselves.
                    exists = _AccountingDataContextDataContext.AccountingDocDetails
                        .Where(w => w.AccountingDocDetail_Coding == _coding &&
                            (w.AccountingDocument.AccountingDocument_Recycle == false
                            || w.AccountingDocument.AccountingDocument_Recycle == null)).Any();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return exists;
        }

        public bool GetCodeConfigExist(long _coding)
        {
            bool exists = false;
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Unlike the Coding queries, this applies no recycle filter, so every
                    // CodeConfigs row with this code counts.
                    exists = _AccountingDataContextDataContext.CodeConfigs
                        .Where(w => w.CodeConfig_Coding == _coding)
                            .Any(); 

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return exists;
        }

        public int GetCodingTypeID(int _codingID)
        {
            int _codingType = 0;
            try
            {
                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Works like GetCodingType but takes and returns a plain int.
                    // GetValueOrDefault turns a missing row or a null type into 0.
                    _codingType = _AccountingDataContextDataContext.Codings.Where(w => w.Coding_ID == _codingID)
                        .Select(s => s.Coding_Type).FirstOrDefault().GetValueOrDefault();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _codingType;
        }

        public List<csCoding> LoadCodingList()
        {
            List<csCoding> _Coding = new List<csCoding>();
            try
            {

                using (AccountingDataContextDataContext _AccountingDataContextDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Keeps only active rows whose Coding_IsSimpleList is exactly true, so null
                    // and false are both left out. The rows are ordered by code value and
                    // projected into csCoding with just ID, code, title and simple title.
                    _Coding = _AccountingDataContextDataContext.Codings.Where(w => w.Coding_IsSimpleList == true && (w.Coding_Recycle == false || w.Coding_Recycle == null)).OrderBy(o => o.Coding_Coding).Select(b => new csCoding()
                    {
                        ID = b.Coding_ID,
                        Coding = b.Coding_Coding,
                        Title = b.Coding_Title,
                        SimpleTitle= b.Coding_SimpleTitle
                    }).ToList();

                  
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _Coding;
        }
    }
}
