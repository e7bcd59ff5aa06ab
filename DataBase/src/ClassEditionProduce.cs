/*
 * Writes production formulas and production documents through the shared LINQ to SQL context
 * ClassDataBaseAsan7.asan_dbAsan7, and stamps each new row with ClassDataBaseAsan7.USID and the
 * current time. The formula methods insert a ProduceHeader with its ProduceDetail rows. The
 * multi-formula method also groups several headers under one MultiProduceHeader and adds position
 * and link rows. The document methods build a ProduceDocHeader with ProduceDocDetail and
 * ProduceQty rows, adjust TempProduceQTY balances, submit, post debit and credit rows to
 * DocumentEngine, then write the returned accounting id back onto the header. The edit method
 * replaces a document by marking the old header and details recycled and inserting new ones, and
 * every method passes its exceptions to ClassExceptions.exeption instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Data.Linq;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.DocumentEngine;
using SharedDLL;
using DataBase.Class;
namespace DataBase
{
    /// <summary>
    /// Holds no state besides the language helper, and every method works on the shared context
    /// directly. Inserts queued by a call that throws before SubmitChanges stay in that context and
    /// go out with the next submit made through it.
    /// </summary>
    public class ClassEditionProduce
    {
        /// <summary>
        /// Localizes user-facing texts; each ChangLanguage call passes a key and the Persian text
        /// as second argument. It is used for the title sent to DocumentEngine and for the message
        /// boxes in the edit method.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// ثبت فرمول تولید
        /// </summary>
        /// <param name="sProduceFolmulTitle"></param>
        public void SaveProduceFormule(string sProduceFolmulTitle)
        {
            try
            {
                // Builds a bare formula header with only title, dates, recycle fields and user
                // ids. No code, type mode or detail rows are set here, unlike SaveProduceSub
                // (TypeMode 1) and SaveMultiProduceSub (TypeMode 2).
                ProduceHeader ph = new ProduceHeader();
                ph.ProduceHeader_Date = DateTime.Now;
                ph.ProduceHeader_DateSet = DateTime.Now;
                ph.ProduceHeader_Recycle = false;
                ph.ProduceHeader_RecycleDateSet = DateTime.Now;
                ph.ProduceHeader_RecycleUSID = ClassDataBaseAsan7.USID;
                ph.ProduceHeader_Title = sProduceFolmulTitle;
                ph.ProduceHeader_USID = ClassDataBaseAsan7.USID;

                ClassDataBaseAsan7.asan_dbAsan7.ProduceHeaders.InsertOnSubmit(ph);
                // Submits right away, so the header is saved by this call together with anything
                // else already queued in the shared context.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty text and not rethrown, so this void method
                // gives the caller no sign that the insert failed.
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// ثبت فرمول تولید چند ساخته
        /// </summary>
        /// <param name="Mp"></param>
        /// <param name="_titleMain"></param>
        public void SaveMultiProduceSub(List<csListMultiProduc> Mp, string _titleMain)
        {
            try
            {
                // Collects one link per parent/child pair before any row exists: codek is the
                // parent item code and codekch the child code. The detail objects for both ends
                // are filled in later as each item is processed.
                List<itemsetting> its = new List<itemsetting>();
                //ثبت اطلاعات فاکتور اصلی

                for (int i = 0; i < Mp.Count; i++)
                {
                    // Items without children add no links; an item that is only someone's child
                    // still takes part through its parent's entry.
                    if (Mp[i].ChildCodeItem.Count > 0)
                    {
                        for (int j = 0; j < Mp[i].ChildCodeItem.Count; j++)
                        {
                            itemsetting its1 = new itemsetting();
                            // CodeItem is read with .Value, so an item with no code throws here
                            // and the catch is reached before anything is submitted.
                            its1.codek = Mp[i].CodeItem.Value;
                            its1.codekch = Mp[i].ChildCodeItem[j].ChildCodeItem;
                            its.Add(its1);
                        }
                    }
                }
                // One group header serves the whole call and is shared by every detail and
                // navigation row below. It is queued only when the list is not empty, and an empty
                // list leads to no submit at all.
                MultiProduceHeader MPropro = new MultiProduceHeader();
                if (Mp.Count > 0)
                {

                    MPropro.MultiProduceHeader_DateSet = DateTime.Now;
                    MPropro.MultiProduceHeader_Recycle = false;
                    MPropro.MultiProduceHeader_RecycleDateSet = DateTime.Now;
                    MPropro.MultiProduceHeader_Title = _titleMain;
                    MPropro.MultiProduceHeader_USID = ClassDataBaseAsan7.USID;
                    ClassDataBaseAsan7.asan_dbAsan7.MultiProduceHeaders.InsertOnSubmit(MPropro);
                }

                for (int i = 0; i < Mp.Count; i++)
                {
                    // Each item becomes its own ProduceHeader with code 0, TypeMode 2 and the
                    // item's title.
                    ProduceHeader ph = new ProduceHeader();
                    ph.ProduceHeader_Code = 0;
                    ph.ProduceHeader_TypeMode = 2;//فرمول چند ساخته
                    ph.ProduceHeader_Date = DateTime.Now;
                    ph.ProduceHeader_DateSet = DateTime.Now;
                    ph.ProduceHeader_Recycle = false;
                    ph.ProduceHeader_Title = Mp[i].Titlemul;
                    ph.ProduceHeader_USID = ClassDataBaseAsan7.USID;
                    ClassDataBaseAsan7.asan_dbAsan7.ProduceHeaders.InsertOnSubmit(ph);

                    // The MultiProduceDetail joins the item's ProduceHeader to the group header
                    // and keeps the item's left and top position.
                    MultiProduceDetail MPro = new MultiProduceDetail();
                    MPro.MultiProduceDetail_DateSet = DateTime.Now;
                    MPro.MultiProduceHeader = MPropro;
                    MPro.MultiProduceDetail_Recycle = false;
                    MPro.MultiProduceDetail_Title = Mp[i].Titlemul;
                    MPro.MultiProduceDetail_USID = ClassDataBaseAsan7.USID;
                    MPro.MultiProduceDetail_Left = Mp[i].leftp;
                    MPro.MultiProduceDetail_Top = Mp[i].topp;
                    MPro.ProduceHeader = ph;
                    ClassDataBaseAsan7.asan_dbAsan7.MultiProduceDetails.InsertOnSubmit(MPro);

                    // Writes the group header's id text onto the caller's item, so the list passed
                    // in is changed by this call.
                    Mp[i].ContentOfItem = MPropro.MultiProduceHeader_ID.ToString();

                    // Resolves links against this item's detail. Links where the item is the
                    // parent get it as cobj, and links where it is the child get it as cobjch.
                    // Example: items A (code 1, child 2) and B (code 2) give one link {1, 2};
                    // processing A sets cobj to A's detail, and processing B sets cobjch to B's
                    // detail. Both queries are enumerated within the same iteration, so the
                    // captured i still refers to this item.
                    var nextvalue = its.Where(w => w.codek == Mp[i].CodeItem);
                    var fromvalue = its.Where(w => w.codekch == Mp[i].CodeItem);

                    foreach (itemsetting Files in fromvalue)
                    {
                        Files.cobjch = MPro;
                    }
                    foreach (itemsetting Files in nextvalue)
                    {
                        Files.cobj = MPro;
                    }

                    ProduceDetail pd = new ProduceDetail();

                    // obj is expected to hold a List<csProduceDetail>; if it holds anything else
                    // the as-cast gives null and reading Count throws. Each entry becomes a
                    // ProduceDetail under this item's header.
                    for (int psp = 0; psp < (Mp[i].obj as List<csProduceDetail>).Count; psp++)
                    {
                        ProduceDetail pd1 = new ProduceDetail();

                        pd1.ProduceHeader = ph;
                        // Code and count are parsed from their string forms as int and double, so
                        // a non-numeric value throws and nothing from this call is submitted.
                        pd1.ProduceDetail_Code = int.Parse((Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_ProductAndCustomerCode.ToString());
                        pd1.ProduceDetail_Creditor = (Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_TotalAmountBes;
                        pd1.ProduceDetail_DateSet = DateTime.Now;
                        pd1.ProduceDetail_Debtor = (Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_TotalAmountBed;
                        pd1.ProduceDetail_QTY = double.Parse((Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_Count.ToString());
                        pd1.ProduceDetail_Type = (Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_ProductAndCustomerType;
                        pd1.ProduceDetail_StoreID = (Mp[i].obj as List<csProduceDetail>)[psp].ProduceDetail_StoreID;
                        pd1.ProduceDetail_Recycle = false;
                        pd1.ProduceDetail_USID = ClassDataBaseAsan7.USID;

                        ClassDataBaseAsan7.asan_dbAsan7.ProduceDetails.InsertOnSubmit(pd1);
                    }

                    // Navigation rows are built only after the last item, when every item's detail
                    // exists and all links have been visited. A link whose child code matches no
                    // item in the list keeps a null cobjch, and so a null MultiProduceDetail1.
                    if (i == Mp.Count - 1)
                    {
                        for (int p1 = 0; p1 < its.Count; p1++)
                        {
                            // Each link becomes one MultiProduceNavigation inside the same group,
                            // from the parent's detail (MultiProduceDetail) to the child's detail
                            // (MultiProduceDetail1).
                            MultiProduceNavigation mpn = new MultiProduceNavigation();
                            mpn.MultiProduceNavigation_DateSet = DateTime.Now;
                            mpn.MultiProduceDetail = (its[p1].cobj as MultiProduceDetail);
                            mpn.MultiProduceDetail1 = (its[p1].cobjch as MultiProduceDetail);
                            mpn.MultiProduceHeader = MPropro;
                            mpn.MultiProduceNavigation_Recycle = false;
                            mpn.MultiProduceNavigation_USID = ClassDataBaseAsan7.USID;
                            ClassDataBaseAsan7.asan_dbAsan7.MultiProduceNavigations.InsertOnSubmit(mpn);


                        }
                    }
                }
                // A single SubmitChanges writes the group, all headers, details and navigation
                // rows together.
                if (Mp.Count > 0)
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other methods; rows queued before the failure
                // remain in the shared context.
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// ثبت فرمول تولید خط تولید
        /// </summary>
        /// <param name="psubptod"></param>
        /// <param name="_Title"></param>
        /// <param name="psproduc"></param>
        public void SaveProduceSub(List<csProduceDetail> psubptod, string _Title, List<csProduceDetail> psproduc = null)
        {
            try
            {
                // Line formula: one ProduceHeader with code 0 and TypeMode 1, holding the rows of
                // psubptod and then, when given, those of psproduc.
                ProduceHeader ph = new ProduceHeader();
                ph.ProduceHeader_Code = 0;
                ph.ProduceHeader_TypeMode = 1;
                ph.ProduceHeader_Date = DateTime.Now;
                ph.ProduceHeader_DateSet = DateTime.Now;
                ph.ProduceHeader_Recycle = false;
                ph.ProduceHeader_Title = _Title;
                ph.ProduceHeader_USID = ClassDataBaseAsan7.USID;
                ClassDataBaseAsan7.asan_dbAsan7.ProduceHeaders.InsertOnSubmit(ph);

                // Both lists use the same field mapping: Debtor takes TotalAmountBed, Creditor
                // takes TotalAmountBes, and code and count are parsed from their text as int and
                // double.
                for (int i = 0; i < psubptod.Count; i++)
                {
                    ProduceDetail pd = new ProduceDetail();

                    pd.ProduceHeader = ph;
                    pd.ProduceDetail_Code = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                    pd.ProduceDetail_Creditor = psubptod[i].ProduceDetail_TotalAmountBes;
                    pd.ProduceDetail_DateSet = DateTime.Now;
                    pd.ProduceDetail_Debtor = psubptod[i].ProduceDetail_TotalAmountBed;
                    pd.ProduceDetail_QTY = double.Parse(psubptod[i].ProduceDetail_Count.ToString());
                    pd.ProduceDetail_Type = psubptod[i].ProduceDetail_ProductAndCustomerType;
                    pd.ProduceDetail_StoreID = psubptod[i].ProduceDetail_StoreID;
                    pd.ProduceDetail_Recycle = false;
                    pd.ProduceDetail_USID = ClassDataBaseAsan7.USID;

                    ClassDataBaseAsan7.asan_dbAsan7.ProduceDetails.InsertOnSubmit(pd);
                }

                // psproduc is optional; both null and an empty list add no extra rows.
                if (psproduc != null)
                {
                    for (int i = 0; i < psproduc.Count; i++)
                    {
                        ProduceDetail pd = new ProduceDetail();

                        pd.ProduceHeader = ph;
                        pd.ProduceDetail_Code = int.Parse(psproduc[i].ProduceDetail_ProductAndCustomerCode.ToString());
                        pd.ProduceDetail_Creditor = psproduc[i].ProduceDetail_TotalAmountBes;
                        pd.ProduceDetail_DateSet = DateTime.Now;
                        pd.ProduceDetail_Debtor = psproduc[i].ProduceDetail_TotalAmountBed;
                        pd.ProduceDetail_QTY = double.Parse(psproduc[i].ProduceDetail_Count.ToString());
                        pd.ProduceDetail_Type = psproduc[i].ProduceDetail_ProductAndCustomerType;
                        pd.ProduceDetail_StoreID = psproduc[i].ProduceDetail_StoreID;
                        pd.ProduceDetail_Recycle = false;
                        pd.ProduceDetail_USID = ClassDataBaseAsan7.USID;

                        ClassDataBaseAsan7.asan_dbAsan7.ProduceDetails.InsertOnSubmit(pd);

                    }
                }

                // Header and all detail rows go out in one submit, so an exception in any row
                // skips it.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }
        #region  SaveProduceDocument
        /// <summary>
        ///  ثبت سند تولید از فرمول تولید خط تولید
        /// </summary>
        /// <param name="psubptod"></param>
        /// <param name="_Title"></param>
        /// <param name="_datetime"></param>
        /// <param name="_TotalAmount"></param>
        public void SaveProduceDocument(List<csProduceDetail> psubptod, string _Title, DateTime _datetime, decimal _TotalAmount, decimal _DoCodeManually, List<csConsumeProduceCount> prdQTY)
        {
            try
            {
                // _RDD collects debtor rows and _RDC creditor rows for the accounting document
                // posted after the production rows are saved.
                List<RowDoc> _RDD = new List<RowDoc>();
                List<RowDoc> _RDC = new List<RowDoc>();

                // Type 3 rows with a debtor amount are summed into one debtor row on coding 70101.
                // Example: type 3 debtors of 300 and 200 give a single row of 500. No row is added
                // when none qualify.
                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == 3).ToList().Count > 0)
                {
                    _RDD.Add(new RowDoc()
                    {

                        CodingID = 70101,
                        DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 &&
                             w.ProduceDetail_ProductAndCustomerType == 3).Sum(w => w.ProduceDetail_TotalAmountBed),
                    });
                }

                // Likewise, type 1 rows with a creditor amount are summed into one creditor row on
                // the same coding 70101.
                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 1).ToList().Count > 0)
                {
                    _RDC.Add(new RowDoc()
                    {

                        CodingID = 70101,
                        CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 &&
                            w.ProduceDetail_ProductAndCustomerType == 1).Sum(w => w.ProduceDetail_TotalAmountBes),
                    });
                }

                // Type 2 rows are not summed. Each one with a creditor amount adds its own
                // creditor row on its ProduceDetail_Coding, and each one with a debtor amount adds
                // its own debtor row, so a type 2 row with both amounts shows up on both sides.
                foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 2).ToList())
                {
                    _RDC.Add(new RowDoc()
                    {
                        CodingID = item.ProduceDetail_Coding,
                        CreditorAmount = item.ProduceDetail_TotalAmountBes,
                    });
                }
                foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == 2).ToList())
                {
                    _RDD.Add(new RowDoc()
                    {
                        CodingID = item.ProduceDetail_Coding,
                        DebtorAmount = item.ProduceDetail_TotalAmountBed,
                    });
                }

                ProduceDocHeader pdh = new ProduceDocHeader();

                // Finds the highest manual document number among headers whose recycle flag is
                // false or null. Max over this nullable column gives null when no such header
                // exists.
                var sss = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Max(p => p.ProduceDocHeader_CodeDocManually);
                if (sss != null)
                {
                    // A passed number of 0 means pick one automatically. With a current maximum of
                    // 41, the header gets 42 and _DoCodeManually also becomes 42, so the same
                    // number reaches DocumentEngine below. A non-zero number is used as given,
                    // with no lookup for an existing header holding it.
                    if (_DoCodeManually == 0)
                    {
                        pdh.ProduceDocHeader_CodeDocManually = sss + 1;
                        _DoCodeManually = (decimal)sss + 1;
                    }
                    else
                    {
                        pdh.ProduceDocHeader_CodeDocManually = (decimal)_DoCodeManually;
                    }
                }
                else
                {
                    // With no existing headers, 0 becomes 1 and any other number is kept.
                    _DoCodeManually = _DoCodeManually > 0 ? _DoCodeManually : 1;
                    pdh.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                }
                // The header carries the caller's document date, while DateSet records the moment
                // of saving.
                pdh.ProduceDocHeader_Date = _datetime;
                pdh.ProduceDocHeader_DateSet = DateTime.Now;
                pdh.ProduceDocHeader_Recycle = false;
                // The accounting id starts at 0 and is replaced once DocumentEngine returns the
                // posted document's id.
                pdh.ProduceDocHeader_AccountingDocId = 0;
                pdh.ProduceDocHeader_TotalAmount = _TotalAmount;
                pdh.ProduceDocHeader_Description = _Title;
                pdh.ProduceDocHeader_USID = ClassDataBaseAsan7.USID;
                ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.InsertOnSubmit(pdh);

                // Every input row becomes a ProduceDocDetail under the new header, whatever its
                // type or amount.
                for (int i = 0; i < psubptod.Count; i++)
                {
                    ProduceDocDetail prd = new ProduceDocDetail();

                    prd.ProduceDocHeader = pdh;

                    prd.ProduceDocDetail_Code = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                    prd.ProduceDocDetail_Date = _datetime;
                    prd.ProduceDocDetail_DateSet = DateTime.Now;
                    prd.ProduceDocDetail_QTY = psubptod[i].ProduceDetail_Count;
                    // The nullable type is read with .Value, so a row without a type throws here.
                    prd.ProduceDocDetail_TypeContent = psubptod[i].ProduceDetail_ProductAndCustomerType.Value;
                    // TypeBedBes is 1 when the row has a debtor amount and 2 when its debtor is 0.
                    // Amount takes the creditor amount unless that is 0, then the debtor. Example:
                    // debtor 500 and creditor 0 give type 1, amount 500; debtor 0 and creditor 80
                    // give type 2, amount 80.
                    prd.ProduceDocDetail_TypeBedBes = psubptod[i].ProduceDetail_TotalAmountBed == 0 ? 2 : 1;
                    prd.ProduceDocDetail_Amount = psubptod[i].ProduceDetail_TotalAmountBes == 0 ? psubptod[i].ProduceDetail_TotalAmountBed : psubptod[i].ProduceDetail_TotalAmountBes;
                    prd.ProduceDocDetail_StoreId = psubptod[i].ProduceDetail_StoreID;
                    prd.ProduceDocDetail_Recycle = false;
                    prd.ProduceDocDetail_USID = ClassDataBaseAsan7.USID;

                    // Quantity entries are matched to the row by product code. Each match adds one
                    // ProduceQty tied to the header, dated with the document date rather than now.
                    var prdQTY2 = prdQTY.Where(w => w.Produce_ProduceID == prd.ProduceDocDetail_Code);

                    foreach (var Qtyt in prdQTY2)
                    {
                        ProduceQty prr = new ProduceQty();
                        prr.ProduceQty_QTY = Qtyt.Produce_QTY;
                        prr.ProduceQty_ProductID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                        prr.ProduceQty_Recycle = false;
                        prr.ProduceQty_DateSet = _datetime;
                        prr.ProduceQty_Type = Qtyt.Produce_Type;
                        //پس در این حالت چون به مخزن خالص بر می گردد و اگر متن بود معنی ندارد

                        // اگر خراب بود موقت نمی رود
                        if (psubptod[i].ProduceDetail_TotalAmountBed == 0)
                        {
                            // For rows with no debtor amount, the temporary record named by
                            // Produce_IDTemp is lowered by the quantity. When no such record is
                            // found, a new temporary record holding the quantity is created
                            // instead.
                            prr.ProduceDocHeader = pdh;
                            //برای بازگشت کالا به مخزن به صورت موقت برای اعمال در ساخت و ساز لازم است
                            if (prr.ProduceDocHeader != null)
                            {
                                TempProduceQTY tmm = ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.Where(w => w.TempProduceQTY_ID == Qtyt.Produce_IDTemp).FirstOrDefault();
                                if (tmm != null)
                                {
                                    // The balance is only lowered here; unlike
                                    // SaveProduceDocumentLine, a record that reaches 0 is kept.
                                    tmm.TempProduceQTY_QTY -= Qtyt.Produce_QTY;

                                }
                                else
                                {

                                    TempProduceQTY tm = new TempProduceQTY();
                                    tm.TempProduceQTY_DatetimeEnter = _datetime;
                                    tm.ProduceQty = prr;
                                    tm.TempProduceQTY_ProductID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                                    tm.TempProduceQTY_QTY = Qtyt.Produce_QTY;
                                    ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.InsertOnSubmit(tm);
                                }
                            }
                            prr.ProduceDocHeader = pdh;
                        }
                        else
                        {
                            // Rows with a debtor amount always create a new TempProduceQTY linked
                            // to this ProduceQty, add the quantity to its QTY, and leave
                            // TempProduceQTY_DatetimeEnter unset.
                            prr.ProduceDocHeader = pdh;

                            TempProduceQTY tm = new TempProduceQTY();
                            tm.ProduceQty = prr;
                            tm.TempProduceQTY_ProductID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                            tm.TempProduceQTY_QTY += Qtyt.Produce_QTY;
                            ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.InsertOnSubmit(tm);
                        }


                        ClassDataBaseAsan7.asan_dbAsan7.ProduceQties.InsertOnSubmit(prr);
                    }


                    ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.InsertOnSubmit(prd);
                }

                // The first submit saves the header, details, quantity and temporary rows before
                // posting. If DocumentEngine.Insert then throws, these rows stay saved with
                // AccountingDocId 0.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                int bbsss = 0;
                // Posts the collected debtor and creditor rows as an accounting document with the
                // same manual number, dated _datetime, with the localized production title and
                // DoTypeID 1. The new accounting document id comes back through bbsss.
                var rr = new DataBase.Document.DocumentEngine().Insert(_RDD, _RDC,
                48,//_TypeWHCODE,
                int.Parse(_DoCodeManually.ToString()),// _DoCodeManually, 
                null,//_OldDoCodeManually, 
                _datetime, DateTime.Now, Lang.ChangLanguage("Fixed.Tolid", "تولید"), out bbsss, null, 1 //DoTypeID
                );

               
                // Loads the header again by its manual number among non-recycled headers, and the
                // first match takes the accounting id. The second submit stores that id.
                var pdhh = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == _DoCodeManually
                && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null)).FirstOrDefault();
                if (pdhh != null)
                {
                    int pppppasa = bbsss;
                    pdhh.ProduceDocHeader_AccountingDocId = bbsss;
                }
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                // Any failure, whether a parse, a .Value on a missing type, or a failure in the
                // posting, ends here without a result for the caller.
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// ثبت سند تولید از فرمول تولید فعالیت تولیدی
        /// </summary>
        /// <param name="psubptod"></param>
        /// <param name="_Title"></param>
        /// <param name="_datetime"></param>
        /// <param name="_TotalAmount"></param>
        /// <param name="_DoCodeManually"></param>
        /// <param name="_CodeDocPerent"></param>
        public void SaveProduceDocumentLine(List<csProduceDetail> psubptod, string _Title, DateTime _datetime, decimal _TotalAmount, decimal _DoCodeManually, int _CodeDocPerent, List<csConsumeProduceCount> prdQTY)
        {
            try
            {
                // Same debtor/creditor grouping as SaveProduceDocument, with two differences: type
                // 2 creditor rows use ProduceDetail_ProductAndCustomerCode as their coding, and
                // type 2 debtor rows add no accounting row.
                List<RowDoc> _RDD = new List<RowDoc>();
                List<RowDoc> _RDC = new List<RowDoc>();

                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == 3).ToList().Count > 0)
                {
                    _RDD.Add(new RowDoc()
                    {

                        CodingID = 70101,
                        DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == 3).Sum(w => w.ProduceDetail_TotalAmountBed),
                    });
                }

                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 1).ToList().Count > 0)
                {
                    _RDC.Add(new RowDoc()
                    {

                        CodingID = 70101,
                        CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 1).Sum(w => w.ProduceDetail_TotalAmountBes),
                    });
                }

                foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 2).ToList())
                {
                    _RDC.Add(new RowDoc()
                    {
                        CodingID = item.ProduceDetail_ProductAndCustomerCode,
                        CreditorAmount = item.ProduceDetail_TotalAmountBes,

                    });
                }


                // The document is created only when a non-recycled LineProduceUse with id
                // _CodeDocPerent exists. Otherwise the method returns without saving anything or
                // showing a message.
                LineProduceUse dtLine = ClassDataBaseAsan7.asan_dbAsan7.LineProduceUses.Where(w => w.LineProduceUse_ID == _CodeDocPerent && w.LineProduceUse_Recycle == false).FirstOrDefault();
                if (dtLine != null)
                {

                    ProduceDocHeader prd = new ProduceDocHeader();

                    var sss = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Max(p => p.ProduceDocHeader_CodeDocManually);
                    if (sss != null)
                    {
                        if (_DoCodeManually == 0)
                        {
                            prd.ProduceDocHeader_CodeDocManually = sss + 1;
                            _DoCodeManually = (decimal)sss + 1;
                        }
                        else
                        {
                            prd.ProduceDocHeader_CodeDocManually = (decimal)_DoCodeManually;
                        }
                    }
                    else
                    {
                        // With no existing headers the passed number is stored as is, so 0 stays 0
                        // here, unlike SaveProduceDocument, which turns it into 1.
                        prd.ProduceDocHeader_CodeDocManually = (decimal)_DoCodeManually;
                    }
                    prd.ProduceDocHeader_Date = _datetime;
                    prd.ProduceDocHeader_DateSet = DateTime.Now;
                    prd.ProduceDocHeader_Recycle = false;
                    prd.ProduceDocHeader_TotalAmount = _TotalAmount;
                    prd.ProduceDocHeader_Description = _Title;
                    prd.ProduceDocHeader_USID = ClassDataBaseAsan7.USID;

                    ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.InsertOnSubmit(prd);

                    // Sets the line record to status 1 and points it at the new header, so both
                    // are saved by the submit below.
                    dtLine.LineProduceUse_Status = 1;
                    dtLine.ProduceDocHeader = prd;
                    //#آسان# درج سند تولید سمت بدهکار تولید
                    for (int i = 0; i < psubptod.Count; i++)
                    {
                        ProduceDocDetail prdd = new ProduceDocDetail();

                        prdd.ProduceDocHeader = prd;

                        prdd.ProduceDocDetail_Code = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                        prdd.ProduceDocDetail_Date = _datetime;
                        prdd.ProduceDocDetail_DateSet = DateTime.Now;
                        prdd.ProduceDocDetail_QTY = psubptod[i].ProduceDetail_Count;
                        prdd.ProduceDocDetail_TypeContent = psubptod[i].ProduceDetail_ProductAndCustomerType.Value;
                        prdd.ProduceDocDetail_TypeBedBes = psubptod[i].ProduceDetail_TotalAmountBed == 0 ? 2 : 1;
                        prdd.ProduceDocDetail_Amount = psubptod[i].ProduceDetail_TotalAmountBes == 0 ? psubptod[i].ProduceDetail_TotalAmountBed : psubptod[i].ProduceDetail_TotalAmountBes;
                        prdd.ProduceDocDetail_StoreId = psubptod[i].ProduceDetail_StoreID;
                        prdd.ProduceDocDetail_Recycle = false;
                        prdd.ProduceDocDetail_USID = ClassDataBaseAsan7.USID;

                        /// ثبت مقدار تولید شده برای هر کالا و
                        /// همچنین نوع کالایی که تولید شده
                        var prdQTY2 = prdQTY.Where(w => w.Produce_ProduceID == prdd.ProduceDocDetail_Code);

                        foreach (var Qtyt in prdQTY2)
                        {
                            // Quantity entries of 0 or less are skipped.
                            if (Qtyt.Produce_QTY > 0)
                            {
                                ProduceQty prr = new ProduceQty();
                                prr.ProduceQty_QTY = Qtyt.Produce_QTY;
                                prr.ProduceQty_ProductID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                                prr.ProduceQty_Recycle = false;
                                prr.ProduceQty_DateSet = _datetime;
                                prr.ProduceQty_Type = Qtyt.Produce_Type;
                                //پس در این حالت چون به مخزن خالص بر می گردد و اگر متن بود معنی ندارد

                                TempProduceQTY tmm = ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.Where(w => w.TempProduceQTY_ID == Qtyt.Produce_IDTemp).FirstOrDefault();
                                // An existing temporary record named by Produce_IDTemp is lowered
                                // and deleted when it reaches exactly 0. Example: a balance of 10
                                // with quantity 4 leaves 6, and a later quantity of 6 removes it.
                                // Without such a record, a new one holding the quantity is
                                // created.
                                if (tmm != null)
                                {
                                    tmm.TempProduceQTY_QTY -= Qtyt.Produce_QTY;
                                    if (tmm.TempProduceQTY_QTY == 0)
                                    {
                                        ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.DeleteOnSubmit(tmm);
                                    }
                                }
                                else
                                {
                                    TempProduceQTY tm = new TempProduceQTY();
                                    tm.TempProduceQTY_DatetimeEnter = _datetime;
                                    tm.ProduceQty = prr;
                                    tm.TempProduceQTY_ProductID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                                    tm.TempProduceQTY_QTY = Qtyt.Produce_QTY;
                                    ClassDataBaseAsan7.asan_dbAsan7.TempProduceQTies.InsertOnSubmit(tm);
                                }

                                // The quantity row is tied to the new header only inside this
                                // positive-quantity branch.
                                prr.ProduceDocHeader = prd;
                            }
                        }

                        ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.InsertOnSubmit(prdd);
                    }

                    // As in SaveProduceDocument, production rows are saved before the accounting
                    // post, so a posting failure leaves them saved with no accounting id.
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                    // محاسبه سمت بستانکار تولید
                    int bbsss = 0;
                    // Same posting call and arguments as SaveProduceDocument; bbsss receives the
                    // new accounting id.
                    var rr = new DataBase.Document.DocumentEngine().Insert(_RDD, _RDC,
                    48,//_TypeWHCODE,
                    int.Parse(_DoCodeManually.ToString()),// _DoCodeManually, 
                    null,//_OldDoCodeManually, 
                    _datetime, DateTime.Now, Lang.ChangLanguage("Fixed.Tolid", "تولید"), out bbsss, null, 1 //DoTypeID
                    );

                    // The accounting id is written to the first non-recycled header with this
                    // manual number and saved by the second submit.
                    var pdhh = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == _DoCodeManually && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null)).FirstOrDefault();
                    if (pdhh != null)
                    {
                        int pppppasa = bbsss;
                        pdhh.ProduceDocHeader_AccountingDocId = bbsss;
                    }
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// ویرایش فرمول تولید فعالیت تولیدی
        /// </summary>
        /// <param name="psubptod"></param>
        /// <param name="_Title"></param>
        /// <param name="_datetime"></param>
        /// <param name="_TotalAmount"></param>
        /// <param name="_CodeDocPerent"></param>
        /// <param name="_DoCodeManually"></param>
        /// <param name="_OldCodeDoc"></param>
        /// <returns></returns>
        public bool SaveProduceDocumentLineEdite(List<csProduceDetail> psubptod, string _Title, DateTime _datetime, decimal _TotalAmount, int _CodeDocPerent, decimal _DoCodeManually, decimal _OldCodeDoc, List<csConsumeProduceCount> prdQTY)
        {
            // Keeps the number the document had before the edit. Comparing it with _DoCodeManually
            // decides whether the new number needs the duplicate check.
            var _doco = _OldCodeDoc;
            try
            {
                // Matches the line record on LineProduceUse_DocId, so _CodeDocPerent is the id of
                // the production document header being edited; the next query loads that header by
                // the same id.
                LineProduceUse dtLineProduce = ClassDataBaseAsan7.asan_dbAsan7.LineProduceUses.Where(w => w.LineProduceUse_DocId == _CodeDocPerent && w.LineProduceUse_Recycle == false).FirstOrDefault();
                if (dtLineProduce != null)
                {
                    //سند يک تولید  که جابجايی شده
                    ProduceDocHeader prdOld = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == dtLineProduce.LineProduceUse_DocId).FirstOrDefault();
                    ProduceDocHeader prd = new ProduceDocHeader();
                
                    //توليد
                    //اگر کد سند دستی قبل از ويرايش و بعد از ان يکي نيست يک سند با آن کد جديد بسازد
                    if (_doco != _DoCodeManually)
                    {
                        // Only a changed number is checked. A non-recycled header already holding
                        // it stops the edit with a message and false before anything is queued. An
                        // unchanged number skips the check, since the old header that holds it is
                        // recycled below.
                        var RegitPdh = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null) && w.ProduceDocHeader_CodeDocManually == _DoCodeManually).FirstOrDefault();
                    
                        if (RegitPdh != null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.DocNumberExist", "شماره سند در جدول موجود است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                        else
                        {
                            prd.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                        }
                    }
                    else
                    {
                        prd.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                    }
                    prd.ProduceDocHeader_Date = _datetime;
                    prd.ProduceDocHeader_DateSet = DateTime.Now;
                    prd.ProduceDocHeader_Recycle = false;
                    prd.ProduceDocHeader_TotalAmount = _TotalAmount;
                    prd.ProduceDocHeader_Description = _Title;
                    prd.ProduceDocHeader_USID = ClassDataBaseAsan7.USID;

                    // A new header replaces the old one; the old header is only marked recycled at
                    // the end, so both are written in the single submit.
                    ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.InsertOnSubmit(prd);

                    dtLineProduce.LineProduceUse_Status = 1;
                    dtLineProduce.ProduceDocHeader = prd;

                    // Old details are looked up by the parent id, the same id used to find the
                    // line record. They are soft-deleted and stay in the table.
                    List<ProduceDocDetail> prdDetailOld = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _CodeDocPerent && w.ProduceDocDetail_Recycle == false).ToList();

                    // Old details get the recycle flag, date and user, and replacement details are
                    // built fresh from psubptod.
                    foreach (ProduceDocDetail item in prdDetailOld)
                    {
                        item.ProduceDocDetail_Recycle = true;
                        item.ProduceDocDetail_RecycleDateSet = _datetime;
                        item.ProduceDocDetail_RecycleUSID = ClassDataBaseAsan7.USID;
                    }


                    //#آسان# ويرايش درج سند تولید سمت  تولید
                    for (int i = 0; i < psubptod.Count; i++)
                    {
                        ProduceDocDetail prdd = new ProduceDocDetail();

                        prdd.ProduceDocHeader = prd;
                        prdd.ProduceDocDetail_Code = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                        prdd.ProduceDocDetail_Date = _datetime;
                        prdd.ProduceDocDetail_DateSet = DateTime.Now;
                        prdd.ProduceDocDetail_QTY = psubptod[i].ProduceDetail_Count;
                        prdd.ProduceDocDetail_TypeContent = psubptod[i].ProduceDetail_ProductAndCustomerType.Value;
                        prdd.ProduceDocDetail_TypeBedBes = psubptod[i].ProduceDetail_TotalAmountBed == 0 ? 2 : 1;
                        prdd.ProduceDocDetail_Amount = psubptod[i].ProduceDetail_TotalAmountBes == 0 ? psubptod[i].ProduceDetail_TotalAmountBed : psubptod[i].ProduceDetail_TotalAmountBes;
                        prdd.ProduceDocDetail_StoreId = psubptod[i].ProduceDetail_StoreID;
                        prdd.ProduceDocDetail_Recycle = false;
                        prdd.ProduceDocDetail_USID = ClassDataBaseAsan7.USID;

                        /// ثبت مقدار تولید شده برای هر کالا و
                        /// همچنین نوع کالایی که تولید شده
                        var prdQTY2 = prdQTY.Where(w => w.Produce_ProduceID == prdd.ProduceDocDetail_Code);

                        // Every matching quantity entry is stored, zero quantities included, with
                        // the product id taken from the entry. No temporary record is touched in
                        // this path.
                        foreach (var Qtyt in prdQTY2)
                        {
                            ProduceQty prr = new ProduceQty();
                            prr.ProduceQty_QTY = Qtyt.Produce_QTY;
                            prr.ProduceQty_ProductID = Qtyt.Produce_ProduceID;
                            prr.ProduceQty_Recycle = false;
                            //پس در این حالت چون به مخزن خالص بر می گردد و اگر متن بود معنی ندارد

                            if (psubptod[i].ProduceDetail_TotalAmountBes == 0)
                            {
                            }
                            else
                            {
                                // Only rows with a creditor amount are tied to the new header. Rows
                                // with zero creditor keep a null header id.
                                prr.ProduceDocHeader = prd;
                            }

                            prr.ProduceQty_DateSet = _datetime;
                            ClassDataBaseAsan7.asan_dbAsan7.ProduceQties.InsertOnSubmit(prr);
                        }

                        ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.InsertOnSubmit(prdd);
                    }

                    dtLineProduce.ProduceDocHeader = prd;
                    // If no header with id _CodeDocPerent exists, prdOld is null and this line
                    // throws; the catch then returns false and nothing is submitted.
                    prdOld.ProduceDocHeader_Recycle = true;
                    prdOld.ProduceDocHeader_RecycleDateSet = DateTime.Now;
                    prdOld.ProduceDocHeader_RecycleUSID = ClassDataBaseAsan7.USID;
                    // One submit writes the new header, details and quantities, the recycled old
                    // rows and the line record's new link.
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                else
                {
                    //خود سند تولید
                    ProduceDocHeader prdOld = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == _CodeDocPerent).FirstOrDefault();
                    ProduceDocHeader prd = new ProduceDocHeader();
                    if (_doco != _DoCodeManually)
                    {
                        var RegitPdh = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null) && w.ProduceDocHeader_CodeDocManually == _DoCodeManually).FirstOrDefault();

                        if (RegitPdh != null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.DocNumberExist", "شماره سند در جدول موجود است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                        else
                        {
                            prd.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                        }
                    }
                    else
                    {
                        prd.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                    }
                    prd.ProduceDocHeader_Date = _datetime;
                    prd.ProduceDocHeader_DateSet = DateTime.Now;
                    prd.ProduceDocHeader_Recycle = false;
                    prd.ProduceDocHeader_TotalAmount = _TotalAmount;
                    prd.ProduceDocHeader_Description = _Title;
                    prd.ProduceDocHeader_USID = ClassDataBaseAsan7.USID;
                    ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.InsertOnSubmit(prd);


                    // Here a null recycle flag also counts as live, and old details get only the
                    // flag, with no recycle date or user.
                    List<ProduceDocDetail> prdDetailOld = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _CodeDocPerent && (w.ProduceDocDetail_Recycle == false || w.ProduceDocDetail_Recycle == null)).ToList();

                    foreach (ProduceDocDetail item in prdDetailOld)
                    {
                        item.ProduceDocDetail_Recycle = true;
                    }

                    //#آسان# ويرايش درج سند تولید سمت  تولید
                    for (int i = 0; i < psubptod.Count; i++)
                    {
                        // Replacement details use the same field mapping as the line-record path.
                        ProduceDocDetail prdd = new ProduceDocDetail();
                        prdd.ProduceDocHeader = prd;
                        prdd.ProduceDocDetail_Code = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerCode.ToString());
                        prdd.ProduceDocDetail_Date = _datetime;
                        prdd.ProduceDocDetail_DateSet = DateTime.Now;
                        prdd.ProduceDocDetail_QTY = psubptod[i].ProduceDetail_Count;
                        prdd.ProduceDocDetail_TypeContent = psubptod[i].ProduceDetail_ProductAndCustomerType.Value;
                        prdd.ProduceDocDetail_TypeBedBes = psubptod[i].ProduceDetail_TotalAmountBed == 0 ? 2 : 1;
                        prdd.ProduceDocDetail_Amount = psubptod[i].ProduceDetail_TotalAmountBes == 0 ? psubptod[i].ProduceDetail_TotalAmountBed : psubptod[i].ProduceDetail_TotalAmountBes;
                        prdd.ProduceDocDetail_StoreId = psubptod[i].ProduceDetail_StoreID;
                        prdd.ProduceDocDetail_Recycle = false;
                        prdd.ProduceDocDetail_USID = ClassDataBaseAsan7.USID;
                        ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.InsertOnSubmit(prdd);
                    }

                    // The old header is recycled with date and user, and it must exist, otherwise
                    // this line throws and false is returned.
                    prdOld.ProduceDocHeader_Recycle = true;
                    prdOld.ProduceDocHeader_RecycleDateSet = DateTime.Now;
                    prdOld.ProduceDocHeader_RecycleUSID = ClassDataBaseAsan7.USID;
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                
                    // Only this path confirms the saved number to the user; the line-record path
                    // returns without a message.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                       " " + Lang.ChangLanguage("Fixed.DocumentNo", "سند با شماره") + "   " +
                       prd.ProduceDocHeader_CodeDocManually.ToString() + "   " +
                       Lang.ChangLanguage("Message.WasRecorded", "ثبت شد") + "  ", "",
                       MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                // True after either path submits. Neither path posts a new accounting document or
                // changes AccountingDocId.
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
                // Any exception, such as a failed lookup or parse, is logged and reported as
                // false; queued changes from before the failure stay in the shared context.
                return false;
            }
        }
        #endregion SaveProduceDocument
    }
}
