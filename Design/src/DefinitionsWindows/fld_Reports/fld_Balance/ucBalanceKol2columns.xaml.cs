/*
 * Values the stock of goods held in several ways and totals each as a decimal. Two methods
 * delegate to AVGProduct and FiFoProduct. Two others query non-recycled factor detail rows joined
 * to their factors, grouped by product, and build ProductBenefit values per product. The
 * constructor stores the FiFo flag and then runs Calc_taraz. ProductBenefit carries both the layer
 * fields used by Calc_Mojodi_kala and the running totals used by Calc_Mojodi_kala2.
 */
using DataBase;
using DataBase.fld_Report;
using Design;
using Design.Classes;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_Balance
{
    /// <summary>
    /// Interaction logic for ucBalanceKol2columns.xaml
    /// </summary>
    public partial class ucBalanceKol2columns : UserControl
    {

        #region Declaration

        /// <summary>
        /// Holds the FiFo argument passed to the constructor.
        /// </summary>
        bool isFifo = false;

        #endregion

        #region constructor
        public ucBalanceKol2columns(bool FiFo)
        {
            InitializeComponent();

            isFifo = FiFo;
            // Runs only after InitializeComponent and after isFifo is set.
            Calc_taraz();
        }
        #endregion

        #region Method

        #region AVG


        /// <summary>
        /// Totals StockCount times StockPrice over every product row returned by AVGProduct;
        /// returns 0 when the lookup throws, because the exception is reported and sum keeps its
        /// initial value.
        /// </summary>
        private decimal Calc_AVGMojudi_Kala()
        {
            decimal sum = 0;
            try
            {
                int count;
                List<GeneralProductBenefit> list = new AVGProduct().Get_Product_Price_and_Benefit(out count, 0, 0, null, null);
                sum = list.Sum(s => s.StockCount * s.StockPrice);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return sum;
        }


        #endregion

        #region FIFO

        /// <summary>
        /// Sums the Mojudi value of every product returned by FiFoProduct; any exception is
        /// reported and 0 is returned.
        /// </summary>
        private decimal Calc_FiFOMojudi_Kala()
        {
            decimal sum = 0;
            try
            {
                List<DataBase.fld_Report.csMojudiKala> lst = new FiFoProduct().Calc_FiFo_AllStockProduct();

                sum = lst.Sum(p => p.Mojudi);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return sum;
        }

        #endregion

        #region tarazaBazresi
        private void Calc_taraz()
        {
        }
        #endregion

        /// <summary>
        /// Values stock per product from running totals, walking each product's rows in query
        /// order. Example: a ReferID 1 row of 10 at 5 gives sumBuy 50 over 10, and a ReferID 2 row
        /// of 4 at 8 gives sumSell 32 over 4. A further ReferID 1 row of 5 at 6 first removes 4
        /// units at the average 5, leaving sumBuy 30 over 6. It then adds 30, giving 60 over 11 and
        /// a value of 60.
        /// </summary>
        decimal Calc_Mojodi_kala2()
        {
            List<ProductBenefit> lst2 = new List<ProductBenefit>();
            var q = from p in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                    join f in ClassDataBaseAsan7.asan_dbAsan7.Factors on p.FactorDetail_FactorID equals f.Factor_ID
                    where f.Factor_Recycle == false || f.Factor_Recycle == null
                    group new { p, f } by p.FactorDetail_ProductID into nt
                    select nt;
            foreach (var item in q)
            {
                ProductBenefit ProductBuy = new ProductBenefit()
                {

                };
                foreach (var item2 in item)
                {
                    if (item2.f.Factor_ReferID == 1)
                    {


                        // When the sell count equals the buy count, the totals restart from a
                        // fresh ProductBenefit. This also happens on the first row, where both
                        // counts are zero.
                        if (ProductBuy.sumSellCount - ProductBuy.sumBuyCount == 0)
                        {
                            ProductBuy = new ProductBenefit()
                            {

                            };
                        }
                        decimal pm = (item2.p.FactorDetail_FeeAmount ?? 0) * (item2.p.FactorDetail_Count ?? 0);
                        // The divisor falls back to 1 so an empty buy count cannot divide by zero.
                        decimal dv = ProductBuy.sumBuyCount == 0 ? 1 : ProductBuy.sumBuyCount;
                        // Only when more has been bought than sold are the sold units taken out at
                        // the current average buy price. The sell totals are then cleared so they
                        // are not subtracted twice.
                        if (ProductBuy.sumBuyCount > ProductBuy.sumSellCount && ProductBuy.sumBuyCount > 0)
                        {
                            ProductBuy.sumBuy -= (ProductBuy.sumBuy / dv) * ProductBuy.sumSellCount;
                            ProductBuy.sumBuyCount -= ProductBuy.sumSellCount;

                            ProductBuy.sumSellCount = 0;
                            ProductBuy.sumSell = 0;
                        }
                        ProductBuy.sumBuy += pm;
                        ProductBuy.sumBuyCount += item2.p.FactorDetail_Count ?? 0;



                    }
                    else if (item2.f.Factor_ReferID == 2)
                    {
                        if (ProductBuy.sumSellCount - ProductBuy.sumBuyCount == 0)
                        {
                            ProductBuy = new ProductBenefit()
                            {

                            };
                        }
                        ProductBuy.sumSell += (item2.p.FactorDetail_FeeAmount ?? 0) * (item2.p.FactorDetail_Count ?? 0);
                        ProductBuy.sumSellCount += item2.p.FactorDetail_Count ?? 0;
                    }
                    else if (item2.f.Factor_ReferID == 31)
                    {

                        // ReferID 31 rows reduce the buy totals, and ReferID 32 rows reduce the
                        // sell totals. Rows with any other ReferID leave the totals unchanged.
                        ProductBuy.sumBuy -= (item2.p.FactorDetail_FeeAmount ?? 0) * (item2.p.FactorDetail_Count ?? 0);
                        ProductBuy.sumBuyCount -= item2.p.FactorDetail_Count ?? 0;
                    }
                    else if (item2.f.Factor_ReferID == 32)
                    {
                        ProductBuy.sumSell -= (item2.p.FactorDetail_FeeAmount ?? 0) * (item2.p.FactorDetail_Count ?? 0);
                        ProductBuy.sumSellCount -= item2.p.FactorDetail_Count ?? 0;
                    }
                }

                decimal finished = 0;
                decimal fnal = 0;
                // The average buy price is used when the buy count is nonzero; it stays 0 if
                // sumBuy is 0. Otherwise the average sell price is used.
                if (ProductBuy.sumBuyCount != 0)
                {
                    if (ProductBuy.sumBuy != 0)
                        finished = ProductBuy.sumBuy / ProductBuy.sumBuyCount;
                }
                else if (ProductBuy.sumSellCount != 0)
                    finished = ProductBuy.sumSell / ProductBuy.sumSellCount;
                else
                    finished = 0;

                // The unit price is multiplied by the net quantity. This is negative when more has
                // been sold than bought.
                fnal = finished * (ProductBuy.sumBuyCount - ProductBuy.sumSellCount);
                ProductBuy.FinishedPrice = fnal;
                lst2.Add(ProductBuy);

            }
            decimal som = lst2.Sum(p => p.FinishedPrice);
            return som;
        }
        /// <summary>
        /// Values stock per product as FIFO layers. A ReferID 1 row appends a layer of its count at
        /// its fee, and a ReferID 2 row consumes layers from the front. Rows with other ReferID
        /// values leave the layers unchanged.
        /// </summary>
        decimal Calc_Mojodi_kala()
        {
            List<ProductBenefit> lst2 = new List<ProductBenefit>();
            var q = from p in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                    join f in ClassDataBaseAsan7.asan_dbAsan7.Factors on p.FactorDetail_FactorID equals f.Factor_ID
                    where f.Factor_Recycle == false || f.Factor_Recycle == null
                    group new { p, f } by p.FactorDetail_ProductID into nt
                    select nt;


            foreach (var item in q)
            {
                List<ProductBenefit> lst = new List<ProductBenefit>();

                foreach (var i in item)
                {
                    if (i.f.Factor_ReferID == 1)
                    {
                        ProductBenefit sel = new ProductBenefit()
                        {
                            Product_id = i.p.FactorDetail_ProductID ?? 0,
                            QTY = i.p.FactorDetail_Count ?? 0,
                            Price = i.p.FactorDetail_FeeAmount ?? 0,
                            Remain = 0,
                            Benefit = 0,
                            type = i.f.Factor_ReferID ?? 0
                        };

                        lst.Add(sel);
                    }
                    else if (i.f.Factor_ReferID == 2)
                    {

                        // When the oldest layer covers the whole sale, it is removed on an exact
                        // match or reduced otherwise.
                        if (lst.FirstOrDefault() != null && lst.FirstOrDefault().QTY >= i.p.FactorDetail_Count)
                        {
                            if (lst.FirstOrDefault().QTY == i.p.FactorDetail_Count)
                            {
                                lst.Remove(lst.FirstOrDefault());
                            }
                            else
                            {
                                lst.FirstOrDefault().QTY -= (decimal)i.p.FactorDetail_Count;
                            }
                        }
                        else
                        {
                            // When the sale exceeds the oldest layer, layers are consumed one
                            // after another. Example: layers 10 at 5 and 5 at 6 with a sale of 12.
                            // The first layer is removed, leaving cont 2, and the second drops to
                            // 3, so 3 at 6 remains, worth 18.
                            decimal cont = i.p.FactorDetail_Count.Value;
                            while (cont > 0)
                            {
                                if (lst.FirstOrDefault() != null)
                                {
                                    if (cont >= lst.FirstOrDefault().QTY)
                                    {
                                        cont -= lst.FirstOrDefault().QTY;
                                        lst.Remove(lst.FirstOrDefault());
                                    }
                                    else
                                    {

                                        decimal minus = lst.FirstOrDefault().QTY;
                                        lst.FirstOrDefault().QTY -= cont;
                                        // Subtracting the layer's former quantity leaves cont
                                        // negative, which ends the loop once the partial layer
                                        // absorbs the rest.
                                        cont -= minus;
                                    }
                                }
                                else
                                {
                                    // With no layers left, a layer holding this row's full count
                                    // and fee is added, and the loop stops.
                                    ProductBenefit sel = new ProductBenefit()
                                    {
                                        Product_id = i.p.FactorDetail_ProductID ?? 0,
                                        QTY = i.p.FactorDetail_Count ?? 0,
                                        Price = i.p.FactorDetail_FeeAmount ?? 0,
                                        FinishedPrice = i.p.FactorDetail_FeeAmount ?? 0,
                                        Remain = 0,
                                        Benefit = 0,
                                        type = i.f.Factor_ReferID ?? 0
                                    };

                                    lst.Add(sel);
                                    cont = 0;
                                }
                            }
                        }
                    }

                }

                // One entry per product carrying the value of the quantity left over across its
                // layers.
                lst2.Add(new ProductBenefit()
                {
                    FinishedPrice = lst.Sum(p => p.QTY * p.Price),

                });

            }


            // Adds the per-product leftover values into the stock total.
            decimal Sum = lst2.Sum(p => p.FinishedPrice);

            return Sum;
        }


        #endregion
    }

    /// <summary>
    /// Per-product working values. QTY, Price and type describe one layer, while the sum fields
    /// hold running buy and sell totals.
    /// </summary>
    public class ProductBenefit
    {
        public long Product_id { get; set; }
        public decimal QTY { get; set; }
        public int type { get; set; }
        public decimal Price { get; set; }
        public decimal Remain { get; set; }
        public decimal Benefit { get; set; }
        public decimal FinishedPrice { get; set; }

        /// <summary>
        /// Average buy price per unit, dividing by 1 when sumBuyCount is zero. So a zero count
        /// returns sumBuy itself.
        /// </summary>
        public decimal FinishedPrice1 => sumBuy / (sumBuyCount == 0 ? 1 : sumBuyCount);
        public decimal sumBuy { get; set; }
        public decimal sumBuyCount { get; set; }
        public decimal sumSell { get; set; }
        public decimal sumSellCount { get; set; }
        public bool Recycle { get; set; }
        public override string ToString()
        {
            // Price is shown with group separators and no decimals. With the "#,##" format, a
            // FinishedPrice of 0 is shown as an empty string.
            return "QTY:" + QTY + " price: " + Price.ToString("N0") + " finished_Price:" + FinishedPrice.ToString("#,##");
        }


    }
}
