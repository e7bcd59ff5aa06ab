/*
 * Loads invoice ("factor") data and related records from the accounting and attachment data
 * contexts for the UI. Each method opens its own context through GetContaxt().GetContaxta, queries
 * it, and disposes it before returning, so no state is shared between calls. Most methods catch
 * every exception, pass it to SharedDLL.ClassExceptions.exeption, and report failure through a
 * false result or an empty list rather than throwing. GetFactorLoad gathers a factor, its details,
 * and accounting-document float codings for the customer and visitor in a single call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Transactions;
using AccountingDataContext;
using System.IO;
using System.Windows;
using SharedDLL.DatabaseContext;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo.Agent;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Windows.Controls;
using SharedDLL;
using System.Linq.Expressions;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Drawing;
using Telerik.Windows.Controls;
using System.Net.NetworkInformation;
using SharedDLL.fld_ControlClass.fld_JournalClass;


namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        public AccountingDataContext.OtherCustomer GetOtherCustomerData(int FactorID)
        {
            // The context is disposed when the method returns, so the caller gets an entity that
            // is detached from any live context.
            using (AccountingDataContextDataContext database = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
            {
                // Returns null when no OtherCustomer row references the given factor ID.
                return database.OtherCustomers.FirstOrDefault(p => p.OtherCustomer_FactorID == FactorID);
            }
        }
        public Boolean ProductImageFill(int _ProdutID, out Binary _image)
        {
            _image = null;
            Boolean B_Result = false;
            try
            {
                using (SharedAttachmentDataBaseDataContext _SharedAttachmentDataBaseDataContext = new GetContaxt().GetContaxta(6,"") as SharedAttachmentDataBaseDataContext)
                {
                    // When a product has several pictures, sorting by descending ProductPicture_ID
                    // picks the one with the highest ID.
                    AccountingDataContext.ProductPicture Pro_Picture = _SharedAttachmentDataBaseDataContext.ProductPictures.Where(w => w.ProductPicture_Product_ID  == _ProdutID).OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault();
                    // Returns true only when a picture row exists; _image stays null otherwise.
                    if (Pro_Picture != null)
                    {
                        _image = Pro_Picture.Product_Picture;
                        B_Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the method returns false, so callers cannot tell a failure
                // apart from a missing picture.
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
            return B_Result;
        }
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> GetAllFactor(List<AccountingDataContext.Factor> lstFactor)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> _Factor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // lstFactor is an in-memory list, so this join runs as LINQ to Objects against
                    // the customer query. It is an inner join: a factor whose customer is recycled
                    // or missing is dropped from the result.
                    _Factor = (from f in lstFactor
                               join c in db.Customers.Where(w=>w.Customer_Recycle==false ||  w.Customer_Recycle==null) on f.Factor_CustomerID equals c.Customer_ID
                               select new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor
                               {
                                   // A null customer code becomes 0, and a null factor date
                                   // becomes default(DateTime).
                                   factorID = f.Factor_ID,
                                   CustomerName = c.Customer_Name + " " + c.Customer_family,
                                   CustomerCode = (long)(c.Customer_CustomerCode!=null?c.Customer_CustomerCode:0),
                                   factorDate = f.Factor_FactorDate ?? new DateTime(),
                                   TotalAmount = f.Factor_TotalAmount,
                                   Desc = f.Factor_Description,
                                   Vaziyat = (f.Factor_ReferID == 1 ? "خرید" :
                                   (f.Factor_ReferID == 2 ? "فروش" :                                      
                                   (f.Factor_ReferID == 31 ? "برگشت از خرید" : "برگشت از فروش"))),
                               }).ToList();
                }

            }
            catch (Exception ex)
            {
                // An exception is thrown before _Factor is reassigned, so the caller receives the
                // empty list created above.
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
            return _Factor;
        }
        public object ConvertBitmap(object value)
        {

            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CreateOptions = BitmapCreateOptions.None;
            bitmap.CacheOption = BitmapCacheOption.Default;
            // The cast throws if value is not a System.Data.Linq.Binary, and it throws on null,
            // since ToArray is then called on a null reference.
            bitmap.StreamSource = new MemoryStream(((Binary)value).ToArray());
            bitmap.EndInit();
            return bitmap;
        }

        private System.Drawing.Image LoadImage(Binary image)
        {
            // A null Binary returns null instead of throwing.
            if (image != null)
            {
                byte[] bytes = image.ToArray();
                System.Drawing.Image x;
                // The stream is not disposed, because System.Drawing.Image.FromStream needs its
                // stream to stay open for as long as the image is in use.
                MemoryStream mem = new MemoryStream();
                mem.Write(bytes, 0, bytes.Length);
                x = System.Drawing.Image.FromStream(mem);
                return x;
            }
            return null;
        }

        public bool loadFactprGroup(int ReferFactor, out List<FactorGroup> _FactorGroup)
        {
            _FactorGroup = new List<FactorGroup>();
            bool resulte = false;
            try
            {
                // Some refer types are remapped before the lookup so that they share another
                // type's groups. For example, ReferFactor 33 loads the groups stored with
                // FactorGroup_ReferID 2, and 46 loads those stored with 1.
                if (ReferFactor == 33)
                {
                    ReferFactor = 2;
                }
                if(ReferFactor==46)
                {
                    ReferFactor = 1;
                }
                using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // Only groups that are active and not recycled are returned; a null recycle
                    // flag counts as not recycled.
                    _FactorGroup = Context.FactorGroups.Where(w => w.FactorGroup_ReferID == ReferFactor && w.FactorGroup_isActive == true && (w.FactorGroup_Recycle==false || (w.FactorGroup_Recycle==null))).ToList();
                    resulte = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
            // The result is true whenever the query ran, even if it returned no groups; it is
            // false only after an exception.
            return resulte;
        }


        public bool GetFactorLoad(decimal? _factorNumber, int? ReferFactor, int? factorId,
                                  out List<AccountingDataContext.Factor> _factor, out List<FactorDetail> _factorDetail,
                                  out List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer, 
                                  out long? PrimeryFloat_Coding,out long? PrimeryFloat_CodingVisitor,out int visitorcustomer,
                                  out bool HavaleFinish,out string visitorName)
        {
            _factor = new List<AccountingDataContext.Factor>();
            _factorDetail = new List<AccountingDataContext.FactorDetail>();
            lstcsCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
            PrimeryFloat_Coding = 0;
            PrimeryFloat_CodingVisitor = 0;
            visitorcustomer = 0;
            int? Customer_ID = 0;
            HavaleFinish = false;
            visitorName = "";
            bool result = false;
            try
            {
               using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    decimal? CodeAccount = 0;

                    // With no factorId, the factor is found by number and refer type, and recycled
                    // factors are skipped. With a factorId, it is fetched by ID, and the recycle
                    // flag is not checked.
                    if (factorId == null)
                    {
                        if (ReferFactor == 1)
                        {
                            // For ReferFactor 1, factors with Factor_ReferID 51 also match the
                            // number.
                            _factor = Context.Factors.Where(w => w.Factor_FactorNum == _factorNumber && (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == ReferFactor || w.Factor_ReferID==51)).ToList();
                        }
                        else
                        {
                            _factor = Context.Factors.Where(w => w.Factor_FactorNum == _factorNumber && (w.Factor_Recycle == false || w.Factor_Recycle == null)  && w.Factor_ReferID == ReferFactor).ToList();                            
                        } 
                        
                        if (_factor.Count > 0)
                            _factorDetail = _factor.FirstOrDefault().FactorDetails.ToList();
                        // Only the first matching factor supplies the accounting document ID, the
                        // customer and the havale ID; when nothing matches, all three fall back to
                        // 0.
                        CodeAccount = _factor.Count > 0 ? _factor.FirstOrDefault().Factor_AccountDocID : 0;
                        Customer_ID = _factor.Count > 0 ? _factor.FirstOrDefault().Factor_CustomerID : 0;
                        var havaleid = _factor.Count > 0 ?_factor.FirstOrDefault().Factor_HavaleID : 0;
                        // HavaleFinish is true only when the factor has a positive havale ID and
                        // at least one HavaleFactorProduce row references that ID.
                        HavaleFinish = havaleid > 0 ? Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == havaleid) : false;
                        result = true;
                    }
                    else  
                    {
                        _factor = Context.Factors.Where(w => w.Factor_ID == factorId).ToList();
                        // If no factor has that ID, FirstOrDefault yields null and this
                        // dereference throws; the catch below then turns it into a false result.
                        _factorDetail = _factor.FirstOrDefault().FactorDetails.ToList();
                        CodeAccount = _factor.Count > 0 ? _factor.FirstOrDefault().Factor_AccountDocID : 0;
                        Customer_ID = _factor.Count > 0 ? _factor.FirstOrDefault().Factor_CustomerID : 0;
                        var havaleid = _factor.Count > 0 ? _factor.FirstOrDefault().Factor_HavaleID : 0;
                        HavaleFinish = havaleid > 0 ? Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == havaleid) : false;
                        result = true;
                    }

                    // The factor's Factor_AccountDocID selects the linked accounting document,
                    // ignoring recycled ones. When no factor was found, CodeAccount is 0.
                    AccountingDocument _AccountingDocument = Context.AccountingDocuments.Where(w => (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) &&
                                                     w.AccountingDocument_ID == CodeAccount).FirstOrDefault();
                    if (_AccountingDocument != null)
                    {
                       // PrimeryFloat_Coding is the coding of the first document line booked to
                       // the factor's customer. It stays 0 when no line matches.
                       AccountingDocDetail _primeryFloat = _AccountingDocument.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == Customer_ID).FirstOrDefault();
                        if (_primeryFloat != null)
                            PrimeryFloat_Coding = _primeryFloat.AccountingDocDetail_Coding;

                        var visitorid = _factor.FirstOrDefault().Factor_VisitorID;
                        if (visitorid != null)
                            visitorName = Context.Visitors.FirstOrDefault(p => p.Visitor_Id == visitorid).Visitor_Name+" "+ Context.Visitors.FirstOrDefault(p => p.Visitor_Id == visitorid).Visitor_Family;

                        // The visitor's own customer ID is resolved, with 0 when there is no
                        // visitor or its customer ID is null. The first document line booked to
                        // that customer supplies the visitor coding.
                        int customerid = Context.Visitors.Where(w => w.Visitor_Id == visitorid).Select(w => w.Visitor_CustomerID).FirstOrDefault()??0;
                        var visitorFloat = _AccountingDocument.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == customerid).FirstOrDefault();
                        if (visitorFloat != null)
                        {
                            PrimeryFloat_CodingVisitor = visitorFloat.AccountingDocDetail_Coding;
                            visitorcustomer = customerid;
                        }

                        // Every line of the document is copied as a coding/float pair, with null
                        // values becoming 0. selectedID starts out equal to the float code ID.
                        foreach (AccountingDocDetail item in _AccountingDocument.AccountingDocDetails)
                        {
                            lstcsCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer
                            {
                                CodingfloatRefer_Coding = item.AccountingDocDetail_Coding ?? 0,
                                CodingfloatRefer_floatCodeID = item.AccountingDocDetail_floatCodeID ?? 0,
                                selectedID = item.AccountingDocDetail_floatCodeID ?? 0
                            });
                        }
                    }




                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
                // Out parameters keep whatever was assigned before the exception, so callers
                // should check the result before using them.
                result = false;
            }
           
            return result;
        }
    }
}
