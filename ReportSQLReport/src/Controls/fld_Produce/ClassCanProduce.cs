/*
 * Works out, for each product on a list of invoice lines, how many units its production formula
 * can yield from current stock, in two parallel stock measures (Count and Count_anbardari). calc
 * loads one stock list and finds the formula for each line. It builds per-ingredient detail rows
 * that carry the formula's lowest can-produce value, then subtracts what that formula consumes
 * from the shared stock list before the next line is handled, so earlier lines get first claim on
 * shared ingredients. Calc_min_Mothtarakat_and_Other then fills per-formula minimums over
 * ingredients common to all formulas, ingredients used by only one formula, and selected
 * ingredients. cacl_Masraf_Again recomputes one formula's stock top-ups for a new multiplier, and
 * GetOnlyUsedOfFomula lists one product's formula ingredients with their stored counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using Report.SQLReport.Classess;
using Stimulsoft.Base;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL;
namespace Report.SQLReport.Controls.fld_Produce {
    /// <summary>
    /// Has no fields: each method works only on its arguments, plus a database context that calc
    /// and GetOnlyUsedOfFomula each open and dispose themselves.
    /// </summary>
    public class ClassCanProduce {
        /// <summary>
        /// Returns one csCanProduce per invoice line that has exactly one matching formula, an
        /// error entry for each line with several matches, and nothing for lines with none. A
        /// non-zero _formulID and its _FomulName replace the database formula ID and title on every
        /// produced entry and detail row.
        /// </summary>
        public List<csCanProduce> calc(List<ClassFactorDetail> details, long _formulID = 0, string _FomulName = "", int? _StoreGroup = null) {
            List<csCanProduce> Result = new List<csCanProduce>();
            int? priceType = 0;

            ClassFillMyForm FillMy = new ClassFillMyForm();

         // The stock list is loaded once, before the loop, and is mutated further down, so each
         // line sees the stock that is left after the formulas of earlier lines.
         List<ClassAmarProduct> amarkala = FillMy.AmarProduct2(null, null, null, null, null,null,null, 2, null, null, false, out priceType, true,true,false, _StoreGroup);

            using (var Context = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext) {
                foreach (var item in details)
                 {
                    // A formula matches when its header is neither recycled nor inactive (null
                    // counts as not recycled and as active) and it has a type 3 row with a
                    // positive debtor for this line's product.
                    var formul = Context.ProduceHeaders.Join(Context.ProduceDetails,
                        p => p.ID,
                        pd => pd.ProduceDetail_HeaderID,
                        (p, pd) => new {
                            p,
                            pd
                        }).Where(p => (p.p.ProduceHeader_Recycle == false || p.p.ProduceHeader_Recycle == null) && p.pd.ProduceDetail_ProductOrCustomerID == item.FactorDetail_ProductID
                            && p.pd.ProduceDetail_Type == 3 && p.pd.ProduceDetail_Debtor > 0 && (p.p.ProduceHeader_isActive == null || p.p.ProduceHeader_isActive == true)).Select(p => new {
                                p.p,
                                p.pd
                            }).ToList();

                    // The count is of joined rows, not headers, so a single header with two
                    // qualifying type 3 rows also lands here. The error entry has an empty Detail
                    // list, which leaves its minimums at zero later on.
                    if (formul.Count() > 1) {
                        Result.Add(new csCanProduce {
                            Formula_Title = "خطا : " + item.FactorDetail_ProductName,
                            Description = "بیش از یک فرمول یافت شد",
                            Detail = new List<csCanProduceDetail>()
                        });
                        continue;
                    }
                    else if (formul.Count() == 0) {                       
                        continue;
                    }
                    else {
                        // The ingredients of the formula are its type 1 rows with a positive
                        // creditor.
                        var ass = Context.ProduceDetails.Where(p => p.ProduceDetail_HeaderID == formul.FirstOrDefault().p.ID && p.ProduceDetail_Creditor > 0 && p.ProduceDetail_Type == 1).ToList();
                        List<csCanProduceDetail> _Detail = new List<csCanProduceDetail>();
                        foreach (var i2 in ass) {
                            var prod = amarkala.FirstOrDefault(p => p.ProductID == i2.ProduceDetail_ProductOrCustomerID);
                            // Negative stock is clamped to zero, and a missing product also gives
                            // zero: null < 0 is false, so the expression falls through to the ??
                            // 0. For example, Count -3 gives 0 and Count 7 gives 7.
                            var count = prod?.Count < 0 ? 0 : prod?.Count ?? 0;
                            var count_Anbardari = prod?.Count_anbardari < 0 ? 0 : prod?.Count_anbardari ?? 0;
                            var w = count / ((decimal)i2.ProduceDetail_QTY.Value);
                            var w_Anbardari = count_Anbardari / ((decimal)i2.ProduceDetail_QTY.Value);
           
                          
                            // An ingredient missing from the stock list is shown with zero stock.
                            _Detail.Add(new csCanProduceDetail() {                               
                                ProductName = prod?.ProductName,
                                ProductCode = prod?.ProductCode.ToString(),
                                Count_Hesabdari = prod?.Count ?? 0,
                                ProductID = i2.ProduceDetail_ProductOrCustomerID ?? 0,
                                FormulaID = _formulID==0? i2.ProduceDetail_HeaderID.Value:_formulID,
                                FormulaTitle = _formulID==0? i2.ProduceHeader?.ProduceHeader_Title:_FomulName,
                                Count_anbardari = prod?.Count_anbardari ?? 0,
                              
                            });
                        }
                      // The lowest can-produce value among the ingredients limits the whole
                      // formula. For example, ingredients that allow 4 and 7 units give 4, and a
                      // negative minimum is clamped to 0.
                      var  min_zarib = _Detail.Min(p => p.Count_CanProduce) < 0 ? 0 : _Detail.Min(p => p.Count_CanProduce);
                        var min_zarib_Anbardari = _Detail.Min(p => p.Count_CanProduce_Anbardari) < 0 ? 0 : _Detail.Min(p => p.Count_CanProduce_Anbardari);
                        var _Detail_nagozir = new List<csCanProduceDetail>();
                        // A second pass over the same ingredient rows stamps the formula-wide
                        // minimums onto every row. It also copies the recipe quantity, which
                        // Count_Use_forProduce needs when the consumption is subtracted below.
                        foreach (var i2 in ass) {
                            // deta is always found, because _Detail was built from the same
                            // ingredient rows. If a product appears twice in the formula, both
                            // rows copy the first match.
                            var deta= _Detail.FirstOrDefault(p => p.ProductID == i2.ProduceDetail_ProductOrCustomerID);
                            _Detail_nagozir.Add(new csCanProduceDetail() {
                                ProductID = i2.ProduceDetail_ProductOrCustomerID ?? 0,
                                min_Zarib = min_zarib,
                                min_Zarib_Anbardari = min_zarib_Anbardari,
                                Count_Hesabdari= deta.Count_Hesabdari,
                                FormulaID = _formulID==0? i2.ProduceDetail_HeaderID.Value:_formulID,
                                 FormulaTitle = _formulID==0? i2.ProduceHeader?.ProduceHeader_Title:_FomulName,
                                ProduceDetail_QTY = (decimal)i2.ProduceDetail_QTY.Value,
                                ProductName= deta.ProductName,
                                ProductCode= deta.ProductCode,
                                Count_anbardari= deta.Count_anbardari,
                            });
                        }
                        csCanProduce aa = new csCanProduce();
                        // The cast to int applies only to a caller-supplied ID.
                        aa.Formula_ID = _formulID!=0? (int)_formulID :formul.FirstOrDefault().p.ID;
                        aa.Formula_Title = _formulID != 0 ? _FomulName : formul.FirstOrDefault().p.ProduceHeader_Title;
                        aa.Detail = _Detail_nagozir;
                        aa.ProductID = item.FactorDetail_ProductID ?? 0;
                        Result.Add(aa);


                        // کم کردن مقادیر استفاده شده از موجودی
                        foreach (var i3 in _Detail_nagozir) {
                            // Ingredients missing from the stock list are skipped here, so nothing
                            // is subtracted for them.
                            var prod = amarkala.FirstOrDefault(p => p.ProductID == i3.ProductID);
                            if (prod == null) continue;
                            prod.Count -= i3.Count_Use_forProduce;
                            prod.Count_anbardari -= i3.Count_Use_forProduce_Anbardari;

                        }


                    }



                }
             

             
                // This runs once, after every line has been processed, because the common and
                // single-use minimums compare ingredients across all entries of Result.
                Result = Calc_min_Mothtarakat_and_Other( Result);


            }






            return Result;
        }

        /// <summary>
        /// Mutates the given entries in place and returns the same list. If any step throws, the
        /// exception is passed to ClassExceptions.exeption and the list comes back with whatever
        /// fields were filled before the failure.
        /// </summary>
        public List<csCanProduce> Calc_min_Mothtarakat_and_Other(List<csCanProduce> result) {
//######################### محاسبه حداقل ضریب مشترک و غیرمشترک ##############################################
try {
            decimal? CanProduce = null;
            decimal? CanProduce_Anbardari = null;
            var lis = new List<csCanProduceDetail>();
                foreach (var item in result) {
                    lis.AddRange(item.Detail);

                }
            // An ingredient counts as common when its detail rows number exactly result.Count and
            // more than one. For example, with formulas A (products 1, 2) and B (products 1, 3),
            // product 1 appears twice and is common, while products 2 and 3 are not.
            var selects = (from q in lis
                                .GroupBy(p => p.ProductID)
                            let productId = q.Key
                            let count = q.Count()
                            where count == result.Count && count > 1
                           select new { productId, Count = count });
                // Only the first entry's rows of the common ingredients are kept. With an empty
                // result the detail list is empty, so result[0] in the where clause is never
                // evaluated.
                var minCountOfJoin = from d in lis
                                     join es in selects on d.ProductID equals es.productId
                                     where d.FormulaID == result[0].Formula_ID
                                     select new { d, es };
                var selects2 = minCountOfJoin.Select(a => a.d);

                // Both variables are still null at this point, so the ?? always evaluates the
                // right side. No common ingredients gives 0.
                CanProduce_Anbardari = CanProduce_Anbardari ?? (selects2.Any() ? selects2.Min(p => p.Count_CanProduce_Anbardari) : 0);


                CanProduce = CanProduce ?? (selects2.Any() ? selects2.Min(p => p.Count_CanProduce) : 0);

                // The common minimum is stored only on the first entry.
                if (result.Any()) {
                    result[0].QTY_Anbardari_CanProduce_Moshtarakat = CanProduce_Anbardari ?? 0;
                    result[0].QTY_hesabdari_CanProduce_Moshtarakat = CanProduce ?? 0;
                }


                lis = new List<csCanProduceDetail>();
                foreach (var item in result) {
                    lis.AddRange(item.Detail);

                }
                // Single-use ingredients are those with exactly one detail row across all entries.
                // In the A/B example these are product 2 for A and product 3 for B.
                var selects3 = (from q in lis
                                .GroupBy(p => p.ProductID)
                                let productId = q.Key
                                let count = q.Count()
                                where count == 1
                                select new { productId, Count = count });
                var selects4 = from d in lis
                                     join es in selects3 on d.ProductID equals es.productId
                                     select  d;

                foreach (var item in result) {
                    // Each entry receives the lowest can-produce value among its own single-use
                    // ingredients, or 0 when it has none.
                    item.QTY_Anbardari_CanProduce_Other = selects4.Where(p => p.FormulaID == item.Formula_ID).Any() ? selects4.Where(p => p.FormulaID == item.Formula_ID).Min(p => p.Count_CanProduce_Anbardari) : 0;
                    item.QTY_hesabdari_CanProduce_Other = selects4.Where(p => p.FormulaID == item.Formula_ID).Any() ? selects4.Where(p => p.FormulaID == item.Formula_ID).Min(p => p.Count_CanProduce) : 0;
                }


                lis = new List<csCanProduceDetail>();
                foreach (var item in result) {
                    // Only detail rows whose Select flag is set take part in the per-formula
                    // selected minimum, and a formula with no such row gets 0.
                    lis.AddRange(item.Detail.Where(p => p.Select).ToList());

                }

                foreach (var item in result) {
                    item.QTY_Anbardari_CanProduce_Selected = lis.Where(p => p.FormulaID == item.Formula_ID).Any() ? lis.Where(p => p.FormulaID == item.Formula_ID).Min(p => p.Count_CanProduce_Anbardari) : 0;
                    item.QTY_hesabdari_CanProduce_Selected = lis.Where(p => p.FormulaID == item.Formula_ID).Any() ? lis.Where(p => p.FormulaID == item.Formula_ID).Min(p => p.Count_CanProduce) : 0;
                }



            }  catch (Exception ex) {
                ClassExceptions.exeption(ex);  
            }

            return result;
        }

        /// <summary>
        /// typeOFCalc 2 or 4 works on the Count measure with minZaribNew_Hesabdari, and 1 or 3 on
        /// Count_anbardari with minZaribNew_Anbardi. Any other value changes nothing.
        /// </summary>
        internal void cacl_Masraf_Again(decimal minZaribNew_Hesabdari, decimal minZaribNew_Anbardi, csCanProduce canProduce, int typeOFCalc, List<ClassAmarProduct> amarkala) {
            foreach (var item in canProduce.Detail) {
                // An ingredient missing from the stock list counts as zero stock, as in calc.
                var stock = amarkala.FirstOrDefault(p => p.ProductID == item.ProductID) ?? new ClassAmarProduct();
                if (typeOFCalc == 4 || typeOFCalc == 2) {
                    item.Count_Hesabdari = stock.Count;
                    // The top-up is the shortfall between the need for the new multiplier and the
                    // current stock. For example, QTY 2, multiplier 10 and stock 15 give 20 - 15 =
                    // 5, while stock 25 gives -5, which is clamped to 0.
                    item.Increase_Stock = (item.ProduceDetail_QTY * minZaribNew_Hesabdari) - item.Count_Hesabdari;
                    item.Increase_Stock = item.Increase_Stock < 0 ? 0 : item.Increase_Stock;
                    item.min_Zarib = minZaribNew_Hesabdari;
                    
                    // The top-up is added first and the consumption is removed afterwards. The
                    // stock list is shared, so later rows and later calls for the same product see
                    // the reduced figure.
                    stock.Count += item.Increase_Stock;
                    stock.Count -= item.Count_Use_forProduce;
                }
                else if (typeOFCalc == 3 || typeOFCalc == 1) {
                    item.Count_anbardari = stock.Count_anbardari;
                    item.Increase_Stock = (item.ProduceDetail_QTY * minZaribNew_Anbardi) - item.Count_anbardari;
                    item.Increase_Stock = item.Increase_Stock < 0 ? 0 : item.Increase_Stock;
                    item.min_Zarib_Anbardari = minZaribNew_Anbardi;
                   
                    stock.Count_anbardari += item.Increase_Stock;
                    stock.Count_anbardari -= item.Count_Use_forProduce_Anbardari;

                }                                

            }
        }

        /// <summary>
        /// Lowers the multiplier one step at a time until multiplier × QTY no longer exceeds
        /// percentOfProduce × count_Hesabdari. For example, with 5, QTY 2, percent 0.5 and count 12
        /// the limit is 6: 10 &gt; 6 gives 4, 8 &gt; 6 gives 3, and 6 is not greater than 6, so the
        /// result is 3.
        /// </summary>
        private decimal Calc_MinZarib(decimal min_zarib,decimal percentOfProduce,decimal produceDetail_QTY, decimal count_Hesabdari) {
          var  result = min_zarib;
            var wnta = min_zarib * produceDetail_QTY;
            var _GrandReq =(percentOfProduce * count_Hesabdari);
            if (wnta > _GrandReq)
                return Calc_MinZarib ( min_zarib - 1,percentOfProduce,produceDetail_QTY,count_Hesabdari);
            return result;
            
        }

    
        /// <summary>
        /// Uses the same formula match as calc. FormulCount reports the number of matching joined
        /// rows, and the list is filled only when that number is exactly one.
        /// </summary>
        public List<csProduct> GetOnlyUsedOfFomula(int _ProductID, out int FormulCount) {

            FormulCount = 0;
            using (var Context = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext) {
                var formul = Context.ProduceHeaders.Join(Context.ProduceDetails,
                    p => p.ID,
                    pd => pd.ProduceDetail_HeaderID,
                    (p, pd) => new { p, pd })
                    .Where(p => (p.p.ProduceHeader_Recycle == false || p.p.ProduceHeader_Recycle == null) && p.pd.ProduceDetail_ProductOrCustomerID == _ProductID
                            && p.pd.ProduceDetail_Type == 3 && p.pd.ProduceDetail_Debtor > 0 && (p.p.ProduceHeader_isActive == null || p.p.ProduceHeader_isActive == true))
                            .Select(p =>new
                            {
                                p.p,
                                p.pd
                            })
                    .ToList();



                FormulCount = formul.Count();
                if (!formul.Any() || formul.Count() > 1) {                   
                   return new List<csProduct>();
                    
                } else {


                    var ass = Context.ProduceDetails.Where(p => p.ProduceDetail_HeaderID == formul.FirstOrDefault().p.ID && p.ProduceDetail_Creditor > 0 && p.ProduceDetail_Type == 1).ToList();
                    var cnt = 1;
                    // The join is an inner join, so ingredient rows whose product is not found are
                    // dropped, and Row numbers the surviving rows from 1 in join output order.
                    // Product_FeeBuyCurrency carries the recipe quantity, not a price, and the two
                    // store counts are sums over all of the product's store rows.
                    var result = ass.Join(Context.Products, fd => fd.ProduceDetail_ProductOrCustomerID, p => p.Product_ID, (fd, p) => new csProduct() {
                        Row = cnt++,
                        Product_ID = p.Product_ID,
                        Product_Name = p.Product_Name,
                        Product_Code = p.Product_Code,
                        StoreCount = p.StoreProducts.Sum(q => q.StoreProduct_Count),
                        StoreCountAnbardari = p.StoreProductAnbardaris.Sum(q => q.StoreProduct_Count),
                        Product_FeeBuyCurrency =(decimal)fd.ProduceDetail_QTY.Value
                    }).ToList();
                                        
                    return result;

                }

            }

        }

    }
}
