/*
 * Builds a paged stock ledger (cardex) for one product, or for every product whose code starts
 * with a given code, from non-recycled invoice detail rows ordered by invoice date.
 * CreateNewProductCardex narrows those rows with a Dynamic LINQ filter string and works out a
 * carried-forward balance from rows before the start date and before the requested page. It then
 * projects the page into csProductCardex rows, each carrying a running remain. Quantities pass
 * through CalcuteCountProduct, and prices through CalcuteFeeAmount, which rescales a price into
 * the selected unit using the product's unit ratios. GetOperationType supplies each row's
 * localized operation title, and errors are logged rather than thrown.
 */
using DataBase.Class;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// ایجاد کردکس با جزئیات حواله جدید
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="Storeid"></param>
        /// <param name="Unitid"></param>
        /// <param name="NotShowRelocation"></param>
        /// <param name="StartIndex"></param>
        /// <param name="RowCount"></param>
        /// <param name="TotalRow"></param>
        /// <returns></returns>
        public List<csProductCardex> CreateNewProductCardex(int ProductID, DateTime? StartDate, DateTime? EndDate, int? Storeid, int? Unitid, bool NotShowRelocation, int StartIndex, int RowCount, out int TotalRow,bool ShowChildOp,long ProductCode)
        {
            // This list is returned even when an exception is caught, so callers can receive a
            // partial ledger.
            List<csProductCardex> lstProductCardex = new List<csProductCardex>();
            // TotalRow starts at 0, so an exception raised before the count is taken reports no
            // rows.
            TotalRow = 0;
            try
            {
                //لیست واحدهای شمارش
                List<CurrencyUnit> lstCurrencuUnit = ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits.ToList();
                //لیست انبارها
                List<Storage> lstStore = ClassDataBaseAsan7.asan_dbAsan7.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();

                // Loads every matching detail row into memory. With ShowChildOp the match is a
                // string prefix on Product_Code, so code 12 matches 12, 120 and 1234; otherwise
                // only the exact ProductID matches. Later filtering, counting and paging all run
                // on this date-ordered list, so its order decides both the running balance and
                // which rows fall before StartIndex.
                List<FactorDetail> lstFactorDetail = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.OrderBy(o => o.Factor.Factor_FactorDate).Where(w => ((!ShowChildOp) ? w.FactorDetail_ProductID == ProductID : w.Product.Product_Code.ToString().StartsWith(ProductCode.ToString())) && ((w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))).ToList();

                // A clause is joined with " and " only when an earlier clause exists, so the
                // string stays empty when no filter is chosen and the Dynamic LINQ step below is
                // skipped.
                string StrWhere = "";

                //وقتی که از تاریخ تا تاریخ  منتقل می شود
                if (StartDate != null || EndDate != null)
                    StrWhere += "(Factor.Factor_FactorDate >= @0 and Factor.Factor_FactorDate <= @1)";

                //در صورتی که جا بجایی ها انتخاب نشوند
                if (NotShowRelocation)
                {
                    if (StrWhere != "")
                        StrWhere += " and ";
                    // Refer ID 38 is dropped only from the listed rows. The opening balance never
                    // counts it anyway, because 38 is in neither its inbound nor its outbound set.
                    StrWhere += "(Factor.Factor_ReferID <> 38)";
                }

                //در صورتی که همه انبارها انتخاب نشوند
                if (Storeid != null && Storeid != 0)
                {
                    if (StrWhere != "")
                        StrWhere += " and ";
                    // A row matches the store when the store is either the detail's own store or
                    // the invoice's final store, so such a row appears under both the source and
                    // the destination store.
                    StrWhere += string.Format("(FactorDetail_StoreID = {0} or Factor_FinalStoreID = {0})", Storeid);
                }

                // Net quantity carried into the first listed row. It is later overwritten row by
                // row as the running remain.
                decimal BeforeRemain = 0;
                // Only the start date and the store filter count here; the transfer filter does not
                // restrict this opening balance, which sums all earlier inbound types minus all earlier
                // outbound types for the matched rows.
                if (StartDate != null)
                {
                    //لیست حواله های ورودی تا قبل از این تاریخ
                    List<FactorDetail> lstFactorDetailBeforeStartDate = lstFactorDetail.Where(c => c.Factor.Factor_FactorDate < StartDate.Value.Date
                    && (Storeid == null || Storeid == 0 || c.FactorDetail_StoreID == Storeid || c.Factor_FinalStoreID == Storeid)
                    && (c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37)).ToList();

                    //مانده    
                    decimal PrevioseEnter = lstFactorDetailBeforeStartDate.Sum(s => this.CalcuteCountProduct(Unitid ?? 0, s.FactorDetail_Count ?? 0, ProductID));


                    //لیست حواله های خروجی تا قبل از این تاریخ
                    List<FactorDetail> lstFactorDetailBeforeStartDateExit = lstFactorDetail.Where(c => c.Factor.Factor_FactorDate < StartDate.Value.Date
                        && (Storeid == null || Storeid == 0 || c.FactorDetail_StoreID == Storeid || c.Factor_FinalStoreID == Storeid)
                        && (c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36)).ToList();

                    //مانده    
                    decimal PrviouseExit = lstFactorDetailBeforeStartDateExit.Sum(s => this.CalcuteCountProduct(Unitid ?? 0, s.FactorDetail_Count ?? 0, ProductID));

                    // Example: 50 units received and 20 issued before the start date give an
                    // opening balance of 30.
                    BeforeRemain = PrevioseEnter - PrviouseExit;

                }

                if (StrWhere != "")
                {
                    // @0 and @1 fall back to 1800-01-01 and a date 100 years from now, so
                    // supplying only one bound leaves the other side open.
                    lstFactorDetail = lstFactorDetail.AsQueryable().Where(StrWhere, StartDate ?? new DateTime(1800, 1, 1), EndDate ?? DateTime.Now.AddYears(100)).ToList();
                }

                // Rows in the skipped part whose refer ID is in neither set, such as 38, add
                // nothing to the carried figure.
                if (StartIndex > 0)
                {
                    // Adds to any date-based opening balance: the carried-forward
                    // figure for a later page is the net of the first StartIndex rows in date
                    // order, computed after the date, transfer and store filters are applied
                    // above.
                    BeforeRemain += lstFactorDetail.Take(StartIndex).Where(c =>(c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37)).ToList().Sum(s =>  
                        this.CalcuteCountProduct(Unitid ?? 0, s.FactorDetail_Count ?? 0, ProductID)) 
                        
                        - lstFactorDetail.Take(StartIndex).Where(c => (c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36)).ToList().Sum(s =>

                              this.CalcuteCountProduct(Unitid ?? 0, s.FactorDetail_Count ?? 0, ProductID)); ;
                }

                ///افزودن آدد مانده قبل از آغاز گزارش
                if (BeforeRemain != 0)
                {
                    // The carried-forward row is added only when the balance is non-zero. It sits
                    // ahead of the page rows but is not counted in TotalRow. A negative balance
                    // goes into ExitNumber as the negative value itself: -5 shows as ExitNumber -5
                    // and EnterNumber 0.
                    lstProductCardex.Insert(0,
                                                                                                          new csProductCardex()
                                                                                                          {
                                                                                                              Description = Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل"), //نقل از قبل 
                                                                                                              Remain = BeforeRemain,
                                                                                                              EnterNumber = BeforeRemain > 0 ? BeforeRemain : 0,
                                                                                                              ExitNumber = BeforeRemain < 0 ? BeforeRemain : 0
                                                                                                          }
                                                                                                                   );

                }


                // TotalRow counts the filtered rows across all pages, taken before Skip and Take.
                TotalRow = lstFactorDetail.Count();

                // ToList runs before Select, so the projection happens in memory and AddRange
                // enumerates it in order. Remain depends on that order, because each row writes
                // its new total back to BeforeRemain: an opening 30, then an entry of 10 and an
                // exit of 4, gives remains of 40 and 36. Relocation rows fill both EnterNumber and
                // ExitNumber and leave Remain unchanged, while any refer type outside the four
                // entry types subtracts. Counts use the ProductID argument, but fees use each
                // row's own product ID.
                lstProductCardex.AddRange(lstFactorDetail.Skip(StartIndex).Take(RowCount).ToList().Select(c => new csProductCardex()
                {
                    Date = c.Factor.Factor_FactorDate,

                    //نام حساب
                    Description = c.Factor.Factor_ReferID != (int)ClassEnue.enuRefer.Interimstorage ?
                   c.Factor.Customer.Customer_Name + " " + c.Factor.Customer.Customer_family :
                string.Format(Lang.ChangLanguage("DataBase.RelocationOf", "جابجایی از") + " {0} " + Lang.ChangLanguage("Message.To", "به") + " {1}", c.Storage.Storage_Name, lstStore.Where(w => w.Storage_ID == c.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault()), //جابجایی انبار از - به

                    //ورودی
                    EnterNumber = (c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.buy ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.sellsReturn ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Enter ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.ReturnExit ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Interimstorage) ?
                                  this.CalcuteCountProduct(Unitid ?? 0, c.FactorDetail_Count ?? 0, ProductID) : 0,


                    //خروجی
                    ExitNumber = (c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Sell ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.buysReturns ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Exit ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.ReturnEnter ||
                                   c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Interimstorage) ?
                                  this.CalcuteCountProduct(Unitid ?? 0, c.FactorDetail_Count ?? 0, ProductID) : 0,

                    FactorNum = c.Factor.Factor_FactorNum ?? 0,

                    Fee = this.CalcuteFeeAmount(Unitid ?? 0, c.FactorDetail_FeeAmount ?? 0, c.FactorDetail_ProductID ?? 0),
                    //خالص کالا
                    NetFeeAmount =
                        this.CalcuteFeeAmount(Unitid ?? 0,
                                              (c.FactorDetail_Count ?? 0) == 0 ? 0 : (c.FactorDetail_TotalAmount ?? 0) / (c.FactorDetail_Count ?? 0),
                                              c.FactorDetail_ProductID ?? 0),


                    storage = c.Factor.Factor_ReferID != (int)ClassEnue.enuRefer.Interimstorage && c.Storage != null ? c.Storage.Storage_Name : "",
                    //واحد پول کالا

                    CurrencyName = c.FactorDetail_CurrencyID > 1 ?
                                   lstCurrencuUnit.Where(w => w.CurrencyUnit_ID == c.FactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault()
                                   : "...",


                    // نرخ تبدیل به ریال
                    CurrencyPrice = c.FactorDetail_CurrencyPrice == 1 ? null : c.FactorDetail_CurrencyPrice,

                    //عملیات
                    Operation = GetOperationType(c.Factor.Factor_ReferID ?? 0),
                    factorID = c.FactorDetail_FactorID ?? 0,
                    ReferFactor = c.Factor.Factor_ReferID ?? 0,

                    //محاسبه مانده هر حواله
                    Remain = c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Interimstorage ? BeforeRemain :
                    (c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.buy ||
                    c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.sellsReturn ||
                    c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.Enter ||
                    c.Factor.Factor_ReferID == (int)ClassEnue.enuRefer.ReturnExit) ?

                         //مانده هر فاکتور در ورودی
                        ((BeforeRemain = BeforeRemain +
                              (this.CalcuteCountProduct(Unitid ?? 0, c.FactorDetail_Count ?? 0, ProductID))))
                         //مانده هر فاکتور در خروجی
                        : ((BeforeRemain = BeforeRemain -
                              (this.CalcuteCountProduct(Unitid ?? 0, c.FactorDetail_Count ?? 0, ProductID))))

                }

                    ));
            }
            catch(Exception ex)
            {
                // Any failure is logged and swallowed. The method then returns the rows added
                // before it, and TotalRow keeps any value already set.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return lstProductCardex;
        }

        //نوع عملیات
        private string GetOperationType(int Referid)
        {
            // Buyorder, and any refer ID without a case, leave the title empty.
            string ReferTitle = "";
            switch (Referid)
            {
                case (int)ClassEnue.enuRefer.buy:
                    ReferTitle = Lang.ChangLanguage("General.Buy", "خرید");
                    break;
                case (int)ClassEnue.enuRefer.Sell:
                    ReferTitle = Lang.ChangLanguage("General.Sell", "فروش");
                    break;
                case (int)ClassEnue.enuRefer.buysReturns:
                    ReferTitle = Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید");
                    break;
                case (int)ClassEnue.enuRefer.sellsReturn:
                    ReferTitle = Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش");
                    break;
                case (int)ClassEnue.enuRefer.Enter:
                    ReferTitle = Lang.ChangLanguage("General.EnterProduct","برگه ورود"); //برگ حواله ورودی
                    break;
                case (int)ClassEnue.enuRefer.Exit:
                    ReferTitle = Lang.ChangLanguage("General.ExitProduct","برگه خروج");  //برگ حواله خروجی
                    break;
                case (int)ClassEnue.enuRefer.ReturnEnter:
                    ReferTitle = Lang.ChangLanguage("General.ReturnEnter","برگشت از ورود");  //برگشت از ورود
                    break;
                case (int)ClassEnue.enuRefer.ReturnExit:
                    ReferTitle = Lang.ChangLanguage("General.ReturnExit","برگشت از خروج"); //برگشت از خروج
                    break;
                case (int)ClassEnue.enuRefer.Interimstorage:
                    ReferTitle = Lang.ChangLanguage("General.Relocation","جابجایی"); //جابجایی
                    break;
                case (int)ClassEnue.enuRefer.Instalment:
                    ReferTitle = Lang.ChangLanguage("General.SellInstalment","فروش اقساطی"); //فروش اقساطی
                    break;
                case (int)ClassEnue.enuRefer.Buyorder:
                    break;

            }

            // The result becomes the Operation column of each cardex row.
            return ReferTitle;
        }

        /// <summary>
        /// محاسبه مبلغ کالا متناسب با واحد انتخاب شده
        /// </summary>
        /// <param name="unitid"></param>
        /// <param name="FeeFirst"></param>
        /// <param name="idProduct"></param>
        /// <returns></returns>
        private decimal CalcuteFeeAmount(int unitid, decimal FeeFirst, int idProduct)
        {
            // The fee is returned unchanged when unitid is 0, when the product is not found, when
            // the unit matches none of the product's units, or when an exception occurs before a
            // branch assigns a new value.
            decimal AmountProduct = FeeFirst;
            try
            {
                if (unitid != 0)
                {
                    // This is one database lookup per call, and the cardex calls it twice for
                    // every listed row.
                    var p = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_ID == idProduct).FirstOrDefault();
                    if (p != null)
                    {
                        // The third unit is tested first and keeps the fee as is, so if the
                        // product's unit IDs coincide, the third-unit rule wins.
                        if (unitid == p.Product_UnitThird)
                        {
                            AmountProduct = FeeFirst;
                        }
                        else if (unitid == p.Product_UnitSecond)
                        {
                            // A null or zero ratio counts as 1. A fee of 5 with RatioSecondTofirst
                            // 12 gives 60, and this result is not rounded.
                            AmountProduct = FeeFirst * (decimal)(p.Product_RatioSecondTofirst == null || p.Product_RatioSecondTofirst == 0 ? 1 : p.Product_RatioSecondTofirst.Value);
                        }
                        else if (unitid == p.Product_UnitFirst_ID)
                        {
                            // The combined factor multiplies both ratios, each null or zero taken
                            // as 1, so ratios of 12 and 10 give 120.
                            decimal C = ((decimal)(p.Product_RatioSecondTofirst == null || p.Product_RatioSecondTofirst == 0 ? 1 : p.Product_RatioSecondTofirst.Value))
                                         * ((decimal)(p.Product_RatioThirdToSecond == null || p.Product_RatioThirdToSecond == 0 ? 1 : p.Product_RatioThirdToSecond.Value));

                            // Only the first-unit price is rounded, to a whole number, using
                            // Math.Round's default round-half-to-even rule. A fee of 0.375 with
                            // factor 4 gives 1.5, which rounds to 2; a fee of 0.625 with factor 4
                            // gives 2.5, which also rounds to 2.
                            AmountProduct = Math.Round(FeeFirst * C);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the value assigned so far is returned instead.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return AmountProduct;
        }
    }
}
