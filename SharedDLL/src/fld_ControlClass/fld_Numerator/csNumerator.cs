/*
 * Builds label-print records from invoice detail lines and keeps a per-product running serial
 * ("numerator") in the accounting database. Generate allocates new serials: for each label it
 * reads the product's highest stored number, adds one, inserts a Numerator row and a
 * NumeratorPrint row, and returns the labels. LoadRepeatGenerate reuses numerator rows that
 * already exist, starting from a number the caller supplies, and only records another
 * NumeratorPrint for each label. Both methods open their own data context, turn each detail line
 * into Count / Ratio labels, and submit after every label, so stopping part-way leaves the earlier
 * labels saved. The properties at the top mirror a numerator row joined with product and user
 * names; neither method reads or sets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace SharedDLL.fld_ControlClass.fld_Numerator
{
    public class csNumerator
    {
        public int row { get; set; }
        public int NumeratorID { get; set; }
        public Int64 Numerator_Numerator { get; set; }
        public Nullable<int> Numerator_USID { get; set; }
        public Nullable<DateTime> Numerator_CeateDate { get; set; }
        public Nullable<DateTime> Numerator_PrintDate { get; set; }
        public int Numerator_ProductID { get; set; }
        public string ProductName { get; set; }
        public Int64 ProductCode { get; set; }
        public string ProductSerial { get; set; }
        public decimal Price1 { get; set; }
        public string UserCreate { get; set; }
        public string UserPrint { get; set; }
        public string Product_PrimerySerial { get; set; }

       /// <summary>
       /// Returns one label per unit of Ratio in each detail line and gives every label a fresh
       /// serial stored in the database; returns null if the numerator warning below is raised.
       /// </summary>
       public  List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> Generate(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactor)
        {
            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new TranslateLanguage.Classes.csLanguageManage();
            List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> pls = new List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint>();
            // The context is disposed when the using block ends, so every insert must be submitted
            // inside it.
            using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
               
                  
                foreach (var item in lstFactor)
                {
                    // The product row must exist, because its unit, ratio, price and serial fields
                    // are read below without a null check.
                    var product = db.Products.Where(w=>w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    int Ratio = 1;
                    // When user option 492 is on, one label covers a whole larger unit rather than
                    // a single base unit; when it is off, Ratio stays 1.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(492))
                    {
                          
                          
                        
                        if (product.Product_UnitThird!=null)
                        {
                            // The ratios multiply and the result is truncated to int:
                            // third-to-second 12 and second-to-first 10 give Ratio 120.
                            Ratio = (int)(product.Product_RatioThirdToSecond * product.Product_RatioSecondTofirst);
                        }
                        else if (product.Product_UnitSecond!=null)
                        {
                            Ratio = (int)product.Product_RatioSecondTofirst;
                        }
                    }
                    // A missing primary sale price prints as zero.
                    decimal PriceFi =  product.Product_PrimeryFiSale ?? decimal.Zero;
                    
                    // Extra sale prices are read once per detail line and shared by all of that
                    // line's labels.
                    var SalesFi = db.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.FactorDetail_ProductID).ToList();
                       // Count 240 with Ratio 120 gives two labels (i = 0, 1); with Ratio 1 it
                       // gives 240.
                       for (int i = 0; i < item.FactorDetail_Count/ Ratio; i++)
                    {
                        SharedDLL.fld_ControlClass.Product.ProductLabelPrint pl = new Product.ProductLabelPrint();
                        pl.NameKala = item.FactorDetail_ProductName;
                        pl.CodeKala = item.FactorDetail_ProductCode;
                        pl.GheymateKala = PriceFi;
                        pl.TedadeKala = item.FactorDetail_Count;
                        pl.Barcode = product.Product_PrimerySerial;
                        pl.Serialkala = product.Product_PrimerySerial;
                        pl.LatinKala = product.Product_LatinName;
                        pl.DescriptionKala = item.FactorDetail_ProductDescription;
                        pl.Ratio = Ratio;

                        pl.FactorNumber = item.FactorNumber;
                        // The highest stored number for this product is read again on every pass.
                        // Each earlier pass has already submitted its row, so consecutive labels
                        // get consecutive numbers. A product with no rows starts from 0, so its
                        // first serial is 1.
                        var SerialFani = db.Numerators.Any(p => p.Numerator_ProductID == item.FactorDetail_ProductID) == true ? db.Numerators.Where(p => p.Numerator_ProductID == item.FactorDetail_ProductID).Max(p => p.Numerator_Numerator) : 0;
                        pl.SerialFani = (SerialFani + 1).ToString();
                        // Pads to six digits: a highest stored number of 41 becomes "42" and then
                        // "000042". Values of six or more digits are left unchanged.
                        pl.SerialFani = pl.SerialFani.Length == 1 ? "00000" + pl.SerialFani :
                                        pl.SerialFani.Length == 2 ? "0000" + pl.SerialFani :
                                        pl.SerialFani.Length == 3 ? "000" + pl.SerialFani :
                                        pl.SerialFani.Length == 4 ? "00" + pl.SerialFani :
                                        pl.SerialFani.Length == 5 ? "0" + pl.SerialFani :
                                        pl.SerialFani;

                        // Only the first four extra prices, in the order the query returns them,
                        // fill GheymateKala1 to GheymateKala4; any further ones are ignored.
                        if (SalesFi.Count > 0)
                        {
                            for (int x = 0; x < SalesFi.Count; x++)
                            {
                                if (x == 0)
                                {
                                    pl.GheymateKala1 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 1)
                                {
                                    pl.GheymateKala2 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 2)
                                {
                                    pl.GheymateKala3 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 3)
                                {
                                    pl.GheymateKala4 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                            }
                        }
                        
                        pls.Add(pl);

                        // Stores the number as a number and also as the padded text printed on the
                        // label, together with the ratio used and the current user.
                        AccountingDataContext.Numerator num = new AccountingDataContext.Numerator
                        {
                            Numerator_CeateDate = DateTime.Now,
                            Numerator_Numerator = SerialFani + 1,
                            Numerator_ProductID = item.FactorDetail_ProductID,
                            Numerator_USID = SharedDLL.SharedClassStatic.USID,
                            Numerator_Ratio = Ratio,
                            Numerator_PrintedSerial= pl.SerialFani
                        };

                        // If this branch is taken, a warning is shown and the method returns null.
                        // Rows submitted for earlier labels stay in the database, and the labels
                        // built so far are discarded.
                        if (num.Numerator_ID>=9999999)
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(language.ChangLanguage("Message.NumeratorLenghGreaterThan6Digit.Please,CallProgrammingCenter", "تعداد رقم های نمراتور بیش از حد مجاز است لطفا با بخش برنامه نویسی تماس حاصل نمایید."),
                                language.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return null;
                        }

                        db.Numerators.InsertOnSubmit(num);
                        // This submit must come before the print row is built, because the print
                        // row and the label take num.Numerator_ID, which is read only after the
                        // row has been saved.
                        db.SubmitChanges();
                        db.NumeratorPrints.InsertOnSubmit(new AccountingDataContext.NumeratorPrint
                        {
                            NumeratorPrint_NumeratorID = num.Numerator_ID,
                            NumeratorPrint_PrintDate = DateTime.Now,
                            NumeratorPrint_USID = SharedDLL.SharedClassStatic.USID
                        });
                        pl.NumeratorID = num.Numerator_ID;
                       
                        // Puts the creation date's yyMMdd digits in front of the ID, with six
                        // places kept for the ID: date digits D and ID 57 give D*1000000+57, so D
                        // followed by "000057".
                        pl.SerialService = (decimal.Parse(num.Numerator_CeateDate?.ToString("yyMMdd")) * 1000000 + num.Numerator_ID).ToString();

                        // Saves the print record before the next pass reads the maximum number
                        // again.
                        db.SubmitChanges();
                    }
                }
                
                
            }
          

            return pls;
        }


       /// <summary>
       /// Reprints labels for detail lines using numerator rows that already exist. Serials run
       /// from startnum for each detail line, and the only new rows written are NumeratorPrint
       /// entries.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> LoadRepeatGenerate(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactor,Int64 startnum)
        {
            List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> pls = new List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint>();
            using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {

                

                foreach (var item in lstFactor)
                {

                    // The primary sale price is read here from its own product query, and a
                    // missing price counts as zero.
                    decimal PriceFi = db.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault().Product_PrimeryFiSale??decimal.Zero;
                    var SalesFi = db.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.FactorDetail_ProductID).ToList();
                    var product = db.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    int Ratio = 1;
                    // The same unit-ratio rule as Generate applies, but it is controlled by user
                    // option 491 instead of 492.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(491))
                    {
                        
                        if (product.Product_UnitThird != null)
                        {
                            Ratio = (int)(product.Product_RatioThirdToSecond * product.Product_RatioSecondTofirst);
                        }
                        else if (product.Product_UnitSecond != null)
                        {
                            Ratio = (int)product.Product_RatioSecondTofirst;
                        }
                    }
                    // The label count per line is Count / Ratio, the same as in Generate.
                    for (int i = 0; i < item.FactorDetail_Count/ Ratio; i++)
                    {
                        SharedDLL.fld_ControlClass.Product.ProductLabelPrint pl = new Product.ProductLabelPrint();
                        pl.NameKala = item.FactorDetail_ProductName;
                        pl.CodeKala = item.FactorDetail_ProductCode;
                        pl.GheymateKala = PriceFi;
                        pl.TedadeKala = item.FactorDetail_Count;
                        // The barcode and Latin name come from the detail line here, whereas
                        // Generate takes them from the product row. Serialkala and Ratio are left
                        // unset.
                        pl.Barcode = item.SerialPrimery;
                        pl.LatinKala = item.FactorDetail_ProductLatin;
                        pl.DescriptionKala = item.FactorDetail_ProductDescription;
                        pl.FactorNumber = item.FactorNumber;
                        // The counter i starts again at 0 for each detail line, so every line's
                        // labels use startnum, startnum+1 and so on. With startnum 41 and two
                        // labels, the serials are "000041" and "000042".
                        pl.SerialFani = (startnum + i).ToString();
                        pl.SerialFani = pl.SerialFani.Length == 1 ? "00000" + pl.SerialFani :
                                        pl.SerialFani.Length == 2 ? "0000" + pl.SerialFani :
                                        pl.SerialFani.Length == 3 ? "000" + pl.SerialFani :
                                        pl.SerialFani.Length == 4 ? "00" + pl.SerialFani :
                                        pl.SerialFani.Length == 5 ? "0" + pl.SerialFani :
                                        pl.SerialFani;

                        if (SalesFi.Count > 0)
                        {
                            for (int x = 0; x < SalesFi.Count; x++)
                            {
                                if (x == 0)
                                {
                                    pl.GheymateKala1 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 1)
                                {
                                    pl.GheymateKala2 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 2)
                                {
                                    pl.GheymateKala3 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                                if (x == 3)
                                {
                                    pl.GheymateKala4 = SalesFi[x].SubSaleFiProduct_SaleFi ?? decimal.Zero;
                                }
                            }
                        }
                        pls.Add(pl);

                        // The numerator is found by number and product. A matching row must
                        // already exist, because its ID is read straight away without a null
                        // check.
                        var NumeratorID = db.Numerators.FirstOrDefault(w => w.Numerator_Numerator == Int64.Parse(pl.SerialFani) && w.Numerator_ProductID == item.FactorDetail_ProductID);

                        db.NumeratorPrints.InsertOnSubmit(new AccountingDataContext.NumeratorPrint
                        {
                            NumeratorPrint_NumeratorID = NumeratorID.Numerator_ID,
                            NumeratorPrint_PrintDate = DateTime.Now,
                            NumeratorPrint_USID = SharedDLL.SharedClassStatic.USID
                        });

                        pl.NumeratorID = NumeratorID.Numerator_ID;
                        // The service serial is built from the stored row's creation date and ID,
                        // so a reprint shows the same value as the first print.
                        pl.SerialService = (decimal.Parse(NumeratorID.Numerator_CeateDate?.ToString("yyMMdd")) * 1000000 + NumeratorID.Numerator_ID).ToString();
                        // Each reprint adds one print-history row, committed per label.
                        db.SubmitChanges();
                    }
                }


            }


            return pls;
        }
    }
}
