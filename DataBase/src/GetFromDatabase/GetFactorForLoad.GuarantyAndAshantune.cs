/*
 * Reads guaranty, serial and invoice-group records from the accounting database and works out
 * extra rows and discounts for an invoice line from the product's discount rules. Every database
 * method opens its own context through GetContaxt().GetContaxta(1, ""), queries it and disposes it
 * before returning, so no state is shared between calls. AshantuneProduct drives the invoice path:
 * it first calls CheckAshantunProduct, which may append an extra row, then CalcuteDiscountProduct,
 * whose confirmed totals it folds into the selected row. Both helpers turn each rule's sale
 * threshold into the product's third unit and ask the user before anything is applied. Errors go
 * to ClassExceptions.exeption, and the method then returns null or false.
 */
namespace DataBase.GetFromDatabase
{
    using AccountingDataContext;
    using SharedDLL;
    using SharedDLL.GartevelMessageBox;
    using SharedDLL.DatabaseContext;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.fld_ControlClass.fld_Garanty;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.TranslateLanguage.Classes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Returns the newest guaranty for the serial that has an invoice detail, and fills two
        /// numbered history lists from the guaranty and Estelam tables. The outputs are set before
        /// the try, so an exception leaves them empty, productID 0 and the return null.
        /// </summary>
        public Guaranty GetLoadGaranties(int? SerialID, out List<csGuarantyHistory> lsvGuarantyHistory, out List<csGuarantyHistory> lsvEstelamHistory, out int productID)
        {
            productID = 0;
            lsvGuarantyHistory = new List<csGuarantyHistory>();
            lsvEstelamHistory = new List<csGuarantyHistory>();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The projections capture these counters and increment them as ToList runs, so
                    // rows are numbered 1, 2, 3 in materialized order; the two lists count
                    // separately.
                    int row = 0;
                    int num2 = 0;
                    // A null recycle flag counts the same as false, so only unrecycled guaranties
                    // reach the history list.
                    List<Guaranty> source = (from w in context.Guaranties
                        where (w.Guaranty_SerialID == SerialID) && ((w.Guaranty_Recycle == false) || (w.Guaranty_Recycle == null))
                        select w).ToList<Guaranty>();
                    List<EstelamGuaranty> list2 = (from w in context.EstelamGuaranties
                        where w.EstelamGuaranty_SerialID == SerialID
                        select w).ToList<EstelamGuaranty>();
                    lsvGuarantyHistory = (from g in source
                        select new csGuarantyHistory { 
                            // The expiry is the start date plus the guaranty months, with missing
                            // months taken as 0; a start of 1 March with 12 months expires on 1
                            // March of the next year. A missing price becomes 0.
                            Row = ++row, GuarantyID = g.Guaranty_ID, Description = g.Guaranty_Description, ExpireDate = g.Guaranty_StartDate.Value.AddMonths(g.Guaranty_Mounth ?? 0), price = g.Guaranty_Price ?? 0M, StartDate = g.Guaranty_StartDate ?? DateTime.Now
                        }).ToList<csGuarantyHistory>();
                    // Estelam rows carry no GuarantyID or ExpireDate. A missing date becomes the
                    // current time and a missing price becomes 0.
                    lsvEstelamHistory = (from e in list2
                        select new csGuarantyHistory { Row = ++num2, Description = e.EstelamGuaranty_Description, StartDate = e.EstelamGuaranty_Date ?? DateTime.Now, price = e.EstelamGuaranty_Price ?? 0M }).ToList<csGuarantyHistory>();
                    // The newest guaranty of this serial that has an invoice detail; productID
                    // comes from that row. A serial with no such row gives null and productID 0.
                    Guaranty guaranty = (from w in context.Guaranties
                        where (w.Guaranty_SerialID == SerialID) && (w.FactorDetail != null)
                        orderby w.Guaranty_ID descending
                        select w).FirstOrDefault<Guaranty>();
                    // The product is reached through the row's invoice detail; when no row was
                    // found, the null-conditional gives 0.
                    productID = guaranty?.FactorDetail.Product.Product_ID ?? 0;
                    return guaranty;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns every ProductSerial whose serial text matches exactly, across all products and
        /// including recycled rows. The list is empty when nothing matches and null on error.
        /// </summary>
        public List<ProductSerial> GetProductSerial(string serial)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return (from w in context.ProductSerials
                        where w.ProductSerial_Serial == serial
                        select w).ToList<ProductSerial>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Loads one guaranty by ID for editing. productID starts at 0 and is overwritten only
        /// after the lookup and the access to its invoice detail succeed.
        /// </summary>
        public Guaranty GetGurantyEdit(int garantyID, out int? productID)
        {
            productID = 0;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Guaranty guaranty = (from w in context.Guaranties
                        where w.Guaranty_ID == garantyID
                        select w).FirstOrDefault<Guaranty>();
                    productID = guaranty.FactorDetail.FactorDetail_ProductID;
                    return guaranty;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Lists the unrecycled invoice groups for a refer ID, numbered from 1. Nulls become 0 for
        /// the numbers and percents, true for isActive and false for isDefault.
        /// </summary>
        public List<csFactorGroup> GetFactorGroup(int referid)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    int Rowss = 0;
                    // The inner ToList loads the rows first, so the Row counter and the null
                    // defaults run in memory rather than in the query.
                    return (from f in (from w in context.FactorGroups
                        where (w.FactorGroup_ReferID == referid) && ((w.FactorGroup_Recycle == false) || (w.FactorGroup_Recycle == null))
                        select w).ToList<FactorGroup>() select new csFactorGroup { Row = ++Rowss, ID = f.FactorGroup_ID, EndNum = f.FactorGroup_EndNumber ?? 0M, StartNum = f.FactorGroup_StartNumber ?? 0M, isActive = f.FactorGroup_isActive ?? true, Title = f.FactorGroup_Title, isDefault = f.FactorGroup_isDefault ?? false, DuesPercent = f.FactorGroup_DuesPercent ?? 0.0, TaxPercent = f.FactorGroup_TaxPercent ?? 0.0 }).ToList<csFactorGroup>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Applies the product's extra-row rules to a sold count and builds the row to add. It
        /// returns null when there are no rules, and an empty ClassFactorDetail when rules exist
        /// but none is accepted; the caller tells these apart by FactorDetail_ProductID.
        /// </summary>
        private ClassFactorDetail CheckAshantunProduct(int productid, decimal Count)
        {
            ClassFactorDetail asantion = new ClassFactorDetail();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Units are loaded once here and passed to GetAshanrionfactorRow for every
                    // accepted rule.
                    List<Unit> lstUnit = new List<Unit>();
                    lstUnit = context.Units.ToList<Unit>();
                    List<ProductDiscount> list2;
                    Product product;
                    this.GetFactorEshantion(productid, 2, 2, out list2, out product);
                    if (list2.Count == 0)
                    {
                        return null;
                    }
                    foreach (ProductDiscount discount in list2)
                    {
                        double num;
                        double num2;
                        decimal num4 = 0M;
                        // The threshold is converted into the third unit. A third-unit threshold
                        // is used as is, a second-unit threshold is multiplied by the
                        // third-to-second ratio, and a first-unit threshold by both ratios. A null
                        // or zero ratio counts as 1. With 2 in the first unit, 6 second per first
                        // and 10 third per second, the threshold is 120.
                        if (discount.ProductDiscount_UnitID == product.Product_UnitThird)
                        {
                            num4 = Convert.ToDecimal(discount.ProductDiscount_CountSale ?? 0.0);
                        }
                        else if (discount.ProductDiscount_UnitID == product.Product_UnitSecond)
                        {
                            num = discount.ProductDiscount_CountSale ?? 0.0;
                            num2 = ((product.Product_RatioThirdToSecond != null) && (product.Product_RatioThirdToSecond != 0.0)) ? (product.Product_RatioThirdToSecond ?? 1.0) : 1.0;
                            num4 = Convert.ToDecimal(num * num2);
                        }
                        else if (discount.ProductDiscount_UnitID == product.Product_UnitFirst_ID)
                        {
                            num = discount.ProductDiscount_CountSale ?? 0.0;
                            num2 = ((product.Product_RatioSecondTofirst != null) && (product.Product_RatioSecondTofirst != 0.0)) ? (product.Product_RatioSecondTofirst ?? 1.0) : 1.0;
                            double num3 = num * num2;
                            num2 = ((product.Product_RatioThirdToSecond != null) && (product.Product_RatioThirdToSecond != 0.0)) ? (product.Product_RatioThirdToSecond ?? 1.0) : 1.0;
                            num4 = Convert.ToDecimal(num3 * num2);
                        }
                        decimal num5 = 0M;
                        // A threshold of zero or less is skipped; without this guard the
                        // subtraction loop would never end.
                        if (num4 > 0M)
                        {
                            // Each full threshold adds the rule's extra count. With Count 250 and
                            // threshold 120 the loop runs twice, num5 is twice CountAshantyun and
                            // Count drops to 10. Count is not restored afterward, so later rules
                            // only see what is left.
                            while (Count >= num4)
                            {
                                num5 += Convert.ToDecimal(discount.ProductDiscount_CountAshantyun ?? 0.0);
                                Count -= num4;
                            }
                        }
                        // The user is asked only when the rule earned something; any answer other
                        // than Yes, including Cancel, skips the rule.
                        if ((num5 <= 0M) || (csGartevelMessageBox.Show(this.Lang.ChangLanguage("Message.ThisProductHasNotAshantyvnDoYouWantAddedInvoice", "این کالا دارای اشانتیون می باشد آیا میخواهید به فاکتور اضافه گردد؟"), this.Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes))
                        {
                            continue;
                        }
                        // Each accepted rule overwrites asantion, so only the row from the last
                        // accepted rule is returned.
                        this.GetAshanrionfactorRow(discount, product, num5, lstUnit, out asantion);
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            // After an exception, this returns the row built so far, or the empty starting row.
            return asantion;
        }

        /// <summary>
        /// Adds the extra row, if any, and then the confirmed discount to the row at index select.
        /// The list is changed in place and returned, or null is returned on error.
        /// </summary>
        public List<ClassFactorDetail> AshantuneProduct(ClassFactorDetail FactorSale, List<ClassFactorDetail> lstFactor, int select, out decimal discountAmount, out double discountPercent, out ClassFactorDetail Ashantunerow)
        {
            discountAmount = 0M;
            discountPercent = 0.0;
            Ashantunerow = new ClassFactorDetail();
            try
            {
                // A null product ID is passed as 0.
                ClassFactorDetail detail = this.CheckAshantunProduct(FactorSale.FactorDetail_ProductID ?? 0, FactorSale.FactorDetail_Count);
                if (detail != null)
                {
                    if (detail.FactorDetail_ProductID != 0)
                    {
                        // The current last row is collapsed before the extra row is appended,
                        // which makes the extra row the new last row.
                        lstFactor[lstFactor.Count - 1].visible = Visibility.Collapsed;
                        // When option 402 is on, the first store whose stock covers the row's
                        // count is chosen; if none does, the store fields are left as built.
                        if (new ClassUserOptions().CheckOption_BooleanValue(402, null))
                        {
                            ClassFactorDetail.StoreProduct PRstore = (from w in detail.StroePr
                                where w.Count >= detail.FactorDetail_Count
                                select w).FirstOrDefault<ClassFactorDetail.StoreProduct>();
                            if (PRstore != null)
                            {
                                detail.SelectedStore = PRstore;
                                detail.FactorDetail_StoreID = new int?(PRstore.StoreID);
                                detail.FactorDetail_StoreName = PRstore.StoreName;
                            }
                        }
                        lstFactor.Add(detail);
                        Ashantunerow = detail;
                    }
                }
                decimal num = 0M;
                decimal num2 = 0M;
                // The selected row changes only when CalcuteDiscountProduct returns true, which
                // needs a positive total and a Yes from the user.
                if (this.CalcuteDiscountProduct(FactorSale.FactorDetail_ProductID ?? 0, FactorSale.FactorDetail_Count, out discountAmount, out discountPercent))
                {
                    // The rule percent is added to the row's existing percent, and the discount
                    // amount is recomputed from display count times fee. With 10 times 1000 and 0%
                    // plus 5%, the discount becomes 500.
                    if (discountPercent > 0.0)
                    {
                        lstFactor[select].FactorDetail_DiscountPercent += discountPercent;
                        num = lstFactor[select].DisplayCount * lstFactor[select].FactorDetail_Fee;
                        lstFactor[select].FactorDetail_DiscountAmount = (num * Convert.ToDecimal(lstFactor[select].FactorDetail_DiscountPercent)) / 100M;
                        // The total uses the row's current tax and dues. Tax, visitor and dues are
                        // then recomputed in this order, and each line reads fields written by the
                        // lines above it, so moving a line changes the results. The total is not
                        // recalculated after them.
                        lstFactor[select].FactorDetail_TotalAmount = ((num - (lstFactor[select].FactorDetail_DiscountAmount + lstFactor[select].FactorDetail_DiscountAmount2)) + lstFactor[select].FactorDetail_TaxAmount) + lstFactor[select].FactorDetail_DuesAmount;
                        lstFactor[select].FactorDetail_TaxAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_TaxPercent)) / 100M;
                        lstFactor[select].FactorDetail_VisitorAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_VisitorPercent)) / 100M ?? 0;
                        lstFactor[select].FactorDetail_DuesAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_DuesPercent)) / 100M;
                    }
                    // This runs after the percent branch when both totals are positive, so the two
                    // stack. The amount is added, and the percent is derived back and rounded to 4
                    // places: 500 on a gross of 10000 gives 5.
                    if (discountAmount > 0M)
                    {
                        lstFactor[select].FactorDetail_DiscountAmount += discountAmount;
                        num2 = lstFactor[select].DisplayCount * lstFactor[select].FactorDetail_Fee;
                        // A zero gross would divide by zero, so the percent is left unchanged in
                        // that case.
                        if (num2 != 0M)
                        {
                            lstFactor[select].FactorDetail_DiscountPercent = Math.Round(Convert.ToDouble((lstFactor[select].FactorDetail_DiscountAmount * 100M) / num2), 4);
                        }
                        lstFactor[select].FactorDetail_TotalAmount = ((num2 - (lstFactor[select].FactorDetail_DiscountAmount + lstFactor[select].FactorDetail_DiscountAmount2)) + lstFactor[select].FactorDetail_TaxAmount) + lstFactor[select].FactorDetail_DuesAmount;
                        lstFactor[select].FactorDetail_TaxAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_TaxPercent)) / 100M;
                        lstFactor[select].FactorDetail_VisitorAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_VisitorPercent)) / 100M ?? 0;
                        lstFactor[select].FactorDetail_DuesAmount = (((lstFactor[select].FactorDetail_TotalAmount - lstFactor[select].FactorDetail_TaxAmount) - lstFactor[select].FactorDetail_DuesAmount) * Convert.ToDecimal(lstFactor[select].FactorDetail_DuesPercent)) / 100M;
                    }
                }
                return lstFactor;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Sums the percent and amount discounts that a count earns under the product's rules, and
        /// returns true only after the user confirms. The out totals keep their sums even when
        /// false is returned.
        /// </summary>
        private bool CalcuteDiscountProduct(int Productid, decimal Count, out decimal DiscountAmount, out double DiscountPercent)
        {
            DiscountAmount = 0M;
            DiscountPercent = 0.0;
            bool flag = false;
            try
            {
                List<ProductDiscount> list;
                Product product;
                this.GetFactorEshantion(Productid, 0, 1, out list, out product);
                foreach (ProductDiscount discount in list)
                {
                    double num;
                    double num3;
                    decimal num5 = 0M;
                    if (discount.ProductDiscount_UnitID == product.Product_UnitThird)
                    {
                        num5 = Convert.ToDecimal(discount.ProductDiscount_CountSale ?? 0.0);
                    }
                    else if (discount.ProductDiscount_UnitID == product.Product_UnitSecond)
                    {
                        num = discount.ProductDiscount_CountSale ?? 0.0;
                        // Unlike the other branches, this one uses the second-to-first ratio and
                        // replaces only null with 1. A zero ratio gives a zero threshold, which
                        // the check below skips.
                        num3 = product.Product_RatioSecondTofirst ?? 1.0;
                        num5 = Convert.ToDecimal(num * num3);
                    }
                    else if (discount.ProductDiscount_UnitID == product.Product_UnitFirst_ID)
                    {
                        num = discount.ProductDiscount_CountSale ?? 0.0;
                        num3 = ((product.Product_RatioSecondTofirst != null) && (product.Product_RatioSecondTofirst != 0.0)) ? (product.Product_RatioSecondTofirst ?? 1.0) : 1.0;
                        double num2 = num * num3;
                        num3 = ((product.Product_RatioThirdToSecond != null) && (product.Product_RatioThirdToSecond != 0.0)) ? (product.Product_RatioThirdToSecond ?? 1.0) : 1.0;
                        num5 = Convert.ToDecimal(num2 * num3);
                    }
                    if (num5 > 0M)
                    {
                        // Each rule sees the full Count, because i is a copy and Count is never
                        // reduced. Per whole threshold a nonzero percent is added, or else a
                        // nonzero amount: Count 25, threshold 10 and 2% give two passes and 4%.
                        for (decimal i = Count; i >= num5; i -= num5)
                        {
                            if ((discount.ProductDiscount_Percent != null) && (discount.ProductDiscount_Percent != 0.0))
                            {
                                DiscountPercent += discount.ProductDiscount_Percent ?? 0.0;
                                continue;
                            }
                            if ((discount.ProductDiscount_Amount != null) && (discount.ProductDiscount_Amount != 0M))
                            {
                                DiscountAmount += discount.ProductDiscount_Amount ?? 0M;
                            }
                        }
                    }
                }
                // No, Cancel or closing the box leaves the result false.
                if (((DiscountPercent > 0.0) || (DiscountAmount > 0M)) && (csGartevelMessageBox.Show(this.Lang.ChangLanguage("Message.ProductHasDiscountFactorWhetherWantAdd", "این کالا دارای تخفیف می باشد آیا میخواهید به فاکتور اضافه گردد؟"), this.Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes))
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            // flag is never changed, so every path that does not confirm returns false.
            return flag;
        }

        /// <summary>
        /// Counts the unrecycled serial rows for this serial and product by refer ID: refers 1, 34,
        /// 32 and 48 form one group, 38 is left out, and the rest, including a null refer read as
        /// 0, form the other group.
        /// </summary>
        public bool isActionDuplicate_for_Serial_numerator(string _serial, int _ProductID, int _refer)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<ProductSerial> list = (from p in context.ProductSerials
                        where (p.ProductSerial_Serial == _serial) && (p.ProductSerial_ProductID == _ProductID) && ((p.ProductSerial_Recycle == false) || (p.ProductSerial_Recycle == null))
                        select p).ToList<ProductSerial>();
                    // The same list decides both the first count and whether the incoming _refer
                    // belongs to that group.
                    List<int> List_In_action = new List<int> { 1, 34, 32, 48 };
                    int num = list.Count<ProductSerial>(p => List_In_action.Contains(p.ProductSerial_ReferID ?? 0));
                    int num2 = list.Count<ProductSerial>(p => p.ProductSerial_ReferID == 38);
                    int num3 = (list.Count - num) - num2;
                    // Zero, equal, or more rows in the listed group all return false.
                    if ((num == num3) && (num3 == 0))
                    {
                        return false;
                    }
                    if (num == num3)
                    {
                        return false;
                    }
                    if (num > num3)
                    {
                        return false;
                    }
                    // True requires more rows outside the list than in it and a _refer outside the
                    // list. With one row under refer 1 and two under refer 5, _refer 5 gives true
                    // and _refer 1 gives false.
                    if ((num3 > num) && List_In_action.Contains(_refer))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                // A failed query reports the error and returns false, the same result as when no
                // match is found.
                ClassExceptions.exeption(exception, "");
            }
            return false;
        }
    }
}
