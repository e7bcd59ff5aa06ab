/*
 * Computes balance-sheet and income figures and the ratios between them, and maintains the table
 * that maps each figure to an account coding. Most methods follow one path: open a data context,
 * load every FinancialRatios row into memory, read the coding stored under a fixed row ID, pass
 * that coding to sp_FinancialRatio on the shared static context, and take TotalAmount from its
 * first result row. Load_FixAsset differs: it sums remaining balances straight from the Codings
 * table by coding prefix. Each method catches its own exceptions and hands them to
 * ClassExceptions.exeption, so callers get zero or partial results instead of an exception. The
 * methods share no state and can be called in any order, but UpdateCodeFinancial changes the
 * codings that every later calculation reads.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Each public method here is self-contained and opens and disposes its own data context. Row
    /// IDs 1, 2, 3, 4 and 5 are used as current assets, non-current assets, current liabilities,
    /// non-current liabilities and equity. IDs 9 and 10 are the two fixed-asset groups. IDs 602 to
    /// 604 are the income parts.
    /// </summary>
    public class GetFinancialRatio
    {
        //نسبت جاري
        public void Load_CurrentRatio(out decimal? CurrentAssets, out decimal? CurrentLiabilities, out decimal? Division)
        {
            // The out parameters are set to zero before the try block, so the method can return
            // normally from the catch. An exception partway through leaves the values assigned up
            // to that point. For example, a failure while reading liabilities leaves CurrentAssets
            // filled in and Division at zero.
            CurrentAssets = 0;
            CurrentLiabilities = 0;
            Division = 0;
            try
            {
                // The context opened here is used only to read FinancialRatios. The stored
                // procedure runs on the separate static context in SharedClassStatic, which this
                // using block does not dispose.
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList pulls the whole FinancialRatios table into memory, so the lookups by
                    // ID below run as in-memory LINQ and not as separate queries.
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    // The coding stored on the row is turned into a string, because that string is
                    // what sp_FinancialRatio takes as its argument.
                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string CL = newList.Where(w => w.FinancialRatio_ID == 3).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // If the procedure returns no rows, FirstOrDefault yields null and reading
                    // TotalAmount throws. The catch block then handles it.
                    CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount;
                    CurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CL).FirstOrDefault().TotalAmount;

                    // The equality check against 0 is false when CurrentLiabilities is null, so a
                    // null total divides by 1 and Division equals CurrentAssets. Example: assets
                    // 500 and liabilities 200 give 2.5. Liabilities of 0 give 0.
                    Division = (CurrentLiabilities == 0 ? 0 : (CurrentAssets ?? 0) / (CurrentLiabilities ?? 1));
                }
            }
            catch (Exception ex)
            {
                // Each method swallows its exception after passing it here, so callers cannot tell
                // a real zero from a failed read.
                ClassExceptions.exeption(ex, "");
            }
        }

        //جريان وجوه نقدی پايدار به کل دارايی ها
        public void Load_AssetTurnoverRatio(out decimal? TotalIncome, out decimal? TotalAssets, out decimal? Division)
        {
            // onlyIncome is the divisor used when total assets are exactly zero, so Division then
            // equals the total income itself.
            int onlyIncome = 1;
            TotalIncome = 0;
            TotalAssets = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    // Three income codings are read here, under IDs 602, 603 and 604. The asset
                    // codings below come from IDs 1 and 2, the same ones the other methods use.
                    string I600_Num = newList.Where(w => w.FinancialRatio_ID == 602).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string I700_Num = newList.Where(w => w.FinancialRatio_ID == 603).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string I800_Num = newList.Where(w => w.FinancialRatio_ID == 604).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCA = newList.Where(w => w.FinancialRatio_ID == 2).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // These two amounts are added with lifted nullable addition. If either is
                    // null, I500 becomes null, and so does TotalIncome.
                    decimal? I600 = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(I600_Num).FirstOrDefault().TotalAmount;
                    decimal? I700 = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(I700_Num).FirstOrDefault().TotalAmount;

                    // I500 is the subtotal of the first two income amounts. I900 below holds the
                    // amount for the third coding.
                    decimal? I500 = I600 + I700;

                    decimal? I900 = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(I800_Num).FirstOrDefault().TotalAmount;

                    // Example: I600 100, I700 50 and I900 150 give a TotalIncome of 300.
                    TotalIncome = I500 + I900;

                    decimal? CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount;
                    decimal? NonCurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCA).FirstOrDefault().TotalAmount;

                    // The sum is null if either asset total is null, because the operands are not
                    // coalesced here as they are in the later methods.
                    TotalAssets = CurrentAssets + NonCurrentAssets;

                    // TotalIncome is coalesced to 0 but the divisor is not. A null TotalAssets
                    // therefore gives a null Division, while exactly 0 divides by onlyIncome.
                    // Example: income 300 and assets 1200 give 0.25. Assets of 0 give 300.
                    Division = (TotalIncome ?? 0) / (TotalAssets == 0 ? onlyIncome : TotalAssets);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //سرمايه درگردش خالص
        public void Load_WorkingCapital(out decimal? WorkingCapital)
        {
            WorkingCapital = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string CL = newList.Where(w => w.FinancialRatio_ID == 3).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // Both amounts are coalesced to plain decimals, so a missing TotalAmount
                    // counts as 0 and the subtraction never produces null.
                    decimal CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount ?? 0;
                    decimal CurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CL).FirstOrDefault().TotalAmount ?? 0;

                    // Example: current assets 800 and current liabilities 500 give 300. The result
                    // is negative when liabilities exceed assets.
                    WorkingCapital = CurrentAssets - CurrentLiabilities;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //کارايی دارايی هاي ثابت
        public void Load_FixAsset(out decimal? FixAsset)
        {
            FixAsset = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    // These two codings are used as text prefixes in the query below, not passed
                    // to the stored procedure.
                    string TAngible_A = newList.Where(w => w.FinancialRatio_ID == 9).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    string TIntangible_A = newList.Where(w => w.FinancialRatio_ID == 10).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // This is matched as a string prefix, so a coding such as 12 also matches 120
                    // and 1205. Rows with Coding_Recycle set are left out, and a null remaining
                    // balance adds 0. The Where and Sum run on the context's Codings table, not on
                    // the in-memory list.
                    var items = accountingDataContext.Codings.Where(w => (w.Coding_Coding.Value.ToString().StartsWith(TAngible_A) || w.Coding_Coding.Value.ToString().StartsWith(TIntangible_A)) && w.Coding_Recycle == false).Sum(w => w.Coding_Remained ?? 0);

                    FixAsset = items;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //  نسبت بدهی
        public void Load_DebtRatio(out decimal? TotalDebt, out decimal? TotalAsset, out decimal? Division)
        {
            TotalDebt = 0;
            TotalAsset = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    // Liabilities come from IDs 3 and 4 and assets from IDs 1 and 2. These are the
                    // same rows that the current ratio and the asset totals use.
                    string CL_Num = newList.Where(w => w.FinancialRatio_ID == 3).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    string NCL_Num = newList.Where(w => w.FinancialRatio_ID == 4).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCA = newList.Where(w => w.FinancialRatio_ID == 2).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    decimal? CurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CL_Num).FirstOrDefault().TotalAmount;
                    decimal? NonCurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCL_Num).FirstOrDefault().TotalAmount;

                    // This uses uncoalesced nullable addition, so TotalDebt is null if either
                    // liability total is null.
                    TotalDebt = CurrentLiabilities + NonCurrentLiabilities;

                    decimal? CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount;
                    decimal? NonCurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCA).FirstOrDefault().TotalAmount;

                    TotalAsset = CurrentAssets + NonCurrentAssets;

                    // A null TotalAsset fails the equality check and divides by 1, and a null
                    // TotalDebt counts as 0. Example: debt 600 and assets 1500 give 0.4.
                    Division = (TotalAsset == 0 ? 0 : (TotalDebt ?? 0) / (TotalAsset ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // نسبت حقوق صاحبان سهام به بدهي ها
        public void Load_EquityRatio(out decimal? EquityLaw, out decimal? EquityDebtLaw, out decimal? Division)
        {
            EquityLaw = 0;
            EquityDebtLaw = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();


                    // Equity is read from ID 5, and the two liability parts from IDs 3 and 4.
                    string Equity_Num = newList.Where(w => w.FinancialRatio_ID == 5).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string Liabilities_Num = newList.Where(w => w.FinancialRatio_ID == 3).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NonCurrent_Num = newList.Where(w => w.FinancialRatio_ID == 4).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    decimal? Equity = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;
                    // EquityLaw is the coalesced first result. The line after it runs the same
                    // procedure call again and reassigns Equity, and that second value feeds the
                    // denominator.
                    EquityLaw = Equity ?? 0;
                    Equity = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;
                    // The denominator is equity plus current and non-current liabilities. Each
                    // part is coalesced, so it is never null.
                    EquityDebtLaw = (Equity ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Liabilities_Num).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NonCurrent_Num).FirstOrDefault().TotalAmount ?? 0);

                    // Example: equity 400, current liabilities 100 and non-current liabilities 500
                    // give 400 / 1000 = 0.4. A denominator of 0 gives 0.
                    Division = (EquityDebtLaw == 0 ? 0 : (EquityLaw ?? 0) / (EquityDebtLaw ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //نسبت حقوق صاحبان سهام به جمع دارایی ها
        public void Load_RatioOfEquityToAssets(out decimal? EquityLawRatio, out decimal? TotalAssetRatio, out decimal? Division)
        {
            EquityLawRatio = 0;
            TotalAssetRatio = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string Equity_Num = newList.Where(w => w.FinancialRatio_ID == 5).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCA = newList.Where(w => w.FinancialRatio_ID == 2).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    decimal? Equity = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;
                    EquityLawRatio = Equity ?? 0;

                    // Total assets are current plus non-current assets, with each missing amount
                    // counted as 0. GetSumAsset builds the same sum.
                    TotalAssetRatio = (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCA).FirstOrDefault().TotalAmount ?? 0);

                    // Example: equity 300 and total assets 1000 give 0.3. Total assets of 0 give
                    // 0.
                    Division = (TotalAssetRatio == 0 ? 0 : (EquityLawRatio ?? 0) / (TotalAssetRatio ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //نسبت حقوق صاحبان سهام به دارایی های ثابت
        public void Load_RatioOfEquityToFixAssets(out decimal? EquityLawRatioFix, out decimal? TotalAssetRatioFix, out decimal? Division)
        {
            EquityLawRatioFix = 0;
            TotalAssetRatioFix = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    // Here the fixed-asset codings 9 and 10 go through sp_FinancialRatio.
                    // Load_FixAsset instead sums Codings balances by prefix, so the two
                    // fixed-asset figures can differ.
                    string Equity_Num = newList.Where(w => w.FinancialRatio_ID == 5).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string TAngible_A = newList.Where(w => w.FinancialRatio_ID == 9).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string TIntangible_A = newList.Where(w => w.FinancialRatio_ID == 10).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    decimal? Equity = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;
                    EquityLawRatioFix = Equity ?? 0;

                    // The tangible and intangible totals are coalesced and added to give the
                    // fixed-asset denominator.
                    TotalAssetRatioFix = (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(TAngible_A).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(TIntangible_A).FirstOrDefault().TotalAmount ?? 0);

                    // Example: equity 450 and fixed assets 900 give 0.5.
                    Division = (TotalAssetRatioFix == 0 ? 0 : (EquityLawRatioFix ?? 0) / (TotalAssetRatioFix ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //نسبت پوشش بدهی های بلند مدت
        public void Load_DebtCoverageRatio(out decimal? FixAssets, out decimal? DebtLong, out decimal? Division)
        {
            FixAssets = 0;
            DebtLong = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string NCL_Num = newList.Where(w => w.FinancialRatio_ID == 4).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string TAngible_A = newList.Where(w => w.FinancialRatio_ID == 9).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string TIntangible_A = newList.Where(w => w.FinancialRatio_ID == 10).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // Long-term debt is the non-current liabilities total under ID 4, with a
                    // missing amount counted as 0.
                    decimal? NonCurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCL_Num).FirstOrDefault().TotalAmount;
                    DebtLong = NonCurrentLiabilities ?? 0;

                    FixAssets = (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(TAngible_A).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(TIntangible_A).FirstOrDefault().TotalAmount ?? 0);

                    // Fixed assets are the numerator and long-term debt the denominator. Example:
                    // 900 / 300 = 3. Zero debt gives 0.
                    Division = (DebtLong == 0 ? 0 : (FixAssets ?? 0) / (DebtLong ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //نسبت بدهی به حقوق صاحبان سهام
        public void Load_DebtToEquity(out decimal? Debt, out decimal? Equity, out decimal? Division)
        {
            Debt = 0;
            Equity = 0;
            Division = 0;
            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string CL_Num = newList.Where(w => w.FinancialRatio_ID == 3).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCL_Num = newList.Where(w => w.FinancialRatio_ID == 4).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string Equity_Num = newList.Where(w => w.FinancialRatio_ID == 5).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    // Despite its name, this local holds the total for the equity coding under ID
                    // 5, and it becomes the Equity output.
                    decimal? NonCurrentLiabilities = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;

                    Equity = NonCurrentLiabilities ?? 0;

                    // Debt is current plus non-current liabilities, with each missing total
                    // counted as 0.
                    Debt = (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CL_Num).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCL_Num).FirstOrDefault().TotalAmount ?? 0);

                    // Example: debt 600 and equity 400 give 1.5. Equity of 0 gives 0.
                    Division = (Equity == 0 ? 0 : (Debt ?? 0) / (Equity ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns total assets and passes the equity total back through EquityBalance. If anything
        /// fails, it returns 0 and EquityBalance stays 0, because that parameter is only set just
        /// before the successful return.
        /// </summary>
        public decimal GetSumAsset(out decimal EquityBalance)
        {
            decimal Asset = 0;
            EquityBalance = 0;

            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCA = newList.Where(w => w.FinancialRatio_ID == 2).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string Equity_Num = newList.Where(w => w.FinancialRatio_ID == 5).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    // Asset is computed before equity is read. A failure on the equity call still
                    // makes the method return 0 and not this sum.
                    Asset = (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCA).FirstOrDefault().TotalAmount ?? 0);

                    decimal? Equity = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(Equity_Num).FirstOrDefault().TotalAmount;

                    // Both values are delivered only together. There is no path that returns Asset
                    // with EquityBalance unset.
                    EquityBalance = Equity ?? 0;
                    return Asset;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // This is reached only when the catch block ran.
            return 0;

        }
        #region نسبت داراییهای جاری به کل داراییها

        /// <summary>
        /// The result is current assets divided by the sum of current and non-current assets. The
        /// numerator is a part of the denominator.
        /// </summary>
        public void Load_RatioOfCurrentAssets(out decimal? CurrentAssetsRatio, out decimal? TotalAssetsRatio, out decimal? Division)
        {
            CurrentAssetsRatio = 0;
            TotalAssetsRatio = 0;
            Division = 0;

            try
            {
                using (AccountingDataContextDataContext accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var newList = accountingDataContext.FinancialRatios.ToList();

                    string CA = newList.Where(w => w.FinancialRatio_ID == 1).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();
                    string NCA = newList.Where(w => w.FinancialRatio_ID == 2).Select(w => w.FinancialRatio_Coding).FirstOrDefault().ToString();

                    decimal? CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount;
                    CurrentAssetsRatio = CurrentAssets ?? 0;

                    // The current-assets procedure is called a second time. The denominator uses
                    // this fresh value, while CurrentAssetsRatio keeps the first one.
                    CurrentAssets = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(CA).FirstOrDefault().TotalAmount;

                    TotalAssetsRatio = (CurrentAssets ?? 0) + (SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FinancialRatio(NCA).FirstOrDefault().TotalAmount ?? 0);

                    // Example: current assets 250 and non-current assets 750 give 250 / 1000 =
                    // 0.25. Total assets of 0 give 0.
                    Division = (TotalAssetsRatio == 0 ? 0 : (CurrentAssetsRatio ?? 0) / (TotalAssetsRatio ?? 1));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region بروزرسانی کدینگ تنظیمات اصلی مالی

        /// <summary>
        /// Writes a new coding to the FinancialRatios row with the given ID. It returns true only
        /// after SubmitChanges completes. All the ratio methods read their codings from this table,
        /// so the change affects every later calculation.
        /// </summary>
        public bool UpdateCodeFinancial(int? _ID, long? _Coding)
        {
            bool Result = false;
            FinancialRatio pm;
            try
            {
                using (var accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // If no row has this ID, pm is null and the assignment below throws. The catch
                    // block then leaves Result false.
                    pm = accountingDataContext.FinancialRatios.Where(w => w.FinancialRatio_ID == _ID).FirstOrDefault();
                    // Passing a null _Coding stores null on the row.
                    pm.FinancialRatio_Coding = _Coding;

                    // The change is persisted only here. An exception before this point leaves the
                    // table as it was.
                    accountingDataContext.SubmitChanges();
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return Result;
        }

        #endregion
        /// <summary>
        /// Returns every FinancialRatios row ordered by ID and projected to ID, Coding and Title.
        /// On failure it returns null, so callers must tell null apart from an empty list.
        /// </summary>
        public List<csFinancialRatio> LoadFinancialRatio()
        {
            try
            {
                using (var accountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<csFinancialRatio> list = new List<csFinancialRatio>();

                    // The ordering and projection run on the context query. This replaces the
                    // empty list created on the line above.
                    list = accountingDataContext.FinancialRatios.OrderBy(w => w.FinancialRatio_ID).Select(c => new csFinancialRatio
                    {
                        ID = c.FinancialRatio_ID,
                        Coding = c.FinancialRatio_Coding,
                        Title = c.FinancialRatio_Title


                    }).ToList();

                    return list;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // This null return is reached only after an exception has been logged through
            // ClassExceptions.exeption.
            return null;
        }
    }
}
