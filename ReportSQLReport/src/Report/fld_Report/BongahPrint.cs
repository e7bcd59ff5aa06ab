/*
 * Builds the print data for one record. The _Atf code picks a loader, and the loaded header is
 * copied into a PrintBongahHeader. Its detail rows are split into two lists by ProductType, and a
 * positive driver payment is appended as an extra row in the second list. The three results are
 * returned together as a tuple. Any exception is passed to ClassExceptions.exeption, and the
 * caller still receives a tuple, possibly with default or partly filled values.
 */
using SharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.fld_Report
{
    /// <summary>
    /// Holds no state; each call creates its own loader, result and lists, so calls do not affect
    /// one another.
    /// </summary>
    public  class BongahPrint
    {
        /// <summary>
        /// Result and both lists are created before the try, so no member of the returned tuple is
        /// ever null. When _Atf matches no branch or the loader returns null, the header keeps its
        /// default values and both lists stay empty.
        /// </summary>
        public Tuple<PrintBongahHeader, List<PrintBongahDetail>, List<PrintBongahDetail>> FillBongahHeaderDetail(int idBongah, decimal? DriverPayment, int _Atf)
        {
            PrintBongahHeader Result = new PrintBongahHeader();

            List<PrintBongahDetail> lstKalaPrintBongahDetail = new List<PrintBongahDetail>();

            List<PrintBongahDetail> lstKharjPrintBongahDetail = new List<PrintBongahDetail>();
            // Created up front but added to the second list only when DriverPayment is positive.
            PrintBongahDetail kharj = new PrintBongahDetail();
            try
            {

                // Stays null unless _Atf selects one of the two loaders, and while null all
                // mapping below is skipped.
                SharedDLL.Model.Bongah.ReportBongah.csBongahHeader csBongahHeader = null;

                // Values 56 and 57 share FillBongah, 58 uses FillBongahTransfer, and both loaders
                // receive SharedClassStatic.USID with idBongah; any other value loads nothing.
                if (_Atf == 56 || _Atf == 57)
                {
                    Report.SQLReport.Classess.ClassFillMyForm cl = new SQLReport.Classess.ClassFillMyForm();
                    csBongahHeader = cl.FillBongah(SharedClassStatic.USID, idBongah);
                }
                else if (_Atf == 58)
                {
                    Report.SQLReport.Classess.ClassFillMyForm cl = new SQLReport.Classess.ClassFillMyForm();
                    csBongahHeader = cl.FillBongahTransfer(SharedClassStatic.USID, idBongah);

                }
                if (csBongahHeader != null)
                {
                    // DriverPayment is stored exactly as given, including null or zero, whereas
                    // the extra row below is added only for a positive value.
                    Result.BongahDriver = DriverPayment;
                    Result.Baghimandeh = csBongahHeader.Remain;
                    Result.ID = csBongahHeader.ID;
                    Result.NameMoshtari = csBongahHeader.CustomerName;
                    Result.Nameferestandeh = csBongahHeader.SenderName;
                    Result.KodeEshterak = csBongahHeader.KodeEshterak;
                    Result.Tarikh = csBongahHeader.Date;
                    Result.TarikhSabt = csBongahHeader.DateSet;
                    Result.Tozihat = csBongahHeader.Description;
                    Result.UserName = csBongahHeader.UserName;
                    Result.barbari = csBongahHeader.barbari;
                    Result.Mojavez = csBongahHeader.license;
                    Result.jameKol = csBongahHeader.TotalAmount;
                    Result.nameRanandeh = csBongahHeader.CarDriverName;
                    Result.nameShahr = csBongahHeader.CityAddress;
                    Result.ranandehID = csBongahHeader.CarDriverID;
                    Result.shomareBargeh = csBongahHeader.BonghahPageNum;
                    Result.shomareHavaleh = csBongahHeader.HavaleNumber;
                    Result.shomareBarnameh = csBongahHeader.BarnamehNumber;
                    Result.shomareMashin = csBongahHeader.CarNumber;
                    Result.shomareMoshtari = csBongahHeader.CustomerID;
                    Result.shomareSanadHesabdari = csBongahHeader.AccountingDocument_IDCode;
                    Result.KodemeliRanandeh = csBongahHeader.CarDriverNationalCode;
                    Result.HamrahRanandeh = csBongahHeader.CarDriverMobile;
                    Result.NameTahvilgirandeh = csBongahHeader.TransferName;
                    Result.Description = csBongahHeader.HeaderDescription;
                    Result.NameMostaar = csBongahHeader.NickName;


                    // Only rows with ProductType 41 go to the first list, and only 55 or 56 go to
                    // the second, so a row of any other type appears in neither list.
                    lstKalaPrintBongahDetail = csBongahHeader.BongahDetail.Where(w => w.ProductType == 41).Select(item => new PrintBongahDetail()
                    {
                        DetailID = item.DetailID,
                        NameKala = item.ProductName,
                        NameMokhtasarKala = item.ProductShortName,
                        codeKala = item.ProductCode,
                        jameKol = item.TotalAmount,
                        mablagheHazineh = item.FeeAmount,
                        nameAnbar = item.StoreName,
                        shomareAnbar = item.StoreID,
                        shomareBongah = item.BonghahID,
                        shomareKala = item.ProductID,
                        tarikhEngheza = item.DetailExpireDate,
                        tarikhTolid = item.DetailProduceDate,
                        tedad = item.Count,
                        tozihat = item.DetailDescription,
                        unit1 = item.unit1,
                        unit2 = item.unit2,
                        unit3 = item.unit3,
                        TakhfifDarsad = item.BongahDetail_DiscountPercent,
                        TakhfifMablagh = item.BongahDetail_DiscountAmount,
                        maliatDarsad = item.BongahDetail_TaxPercent,
                        maliatMablagh = item.BongahDetail_TaxAmount,
                        AvarezDarsad = item.BongahDetail_DuesPercent,
                        AvarezMablagh = item.BongahDetail_DuesAmount

                    }).ToList();

                    // Maps the same fields as the first list except NameMokhtasarKala, which is
                    // not set here and keeps its default.
                    lstKharjPrintBongahDetail = csBongahHeader.BongahDetail.Where(w => w.ProductType == 55 || w.ProductType == 56).Select(item => new PrintBongahDetail()
                    {
                        DetailID = item.DetailID,
                        NameKala = item.ProductName,
                        codeKala = item.ProductCode,
                        jameKol = item.TotalAmount,
                        mablagheHazineh = item.FeeAmount,
                        nameAnbar = item.StoreName,
                        shomareAnbar = item.StoreID,
                        shomareBongah = item.BonghahID,
                        shomareKala = item.ProductID,
                        tarikhEngheza = item.DetailExpireDate,
                        tarikhTolid = item.DetailProduceDate,
                        tedad = item.Count,
                        tozihat = item.DetailDescription,
                        unit1 = item.unit1,
                        unit2 = item.unit2,
                        unit3 = item.unit3,
                        TakhfifDarsad = item.BongahDetail_DiscountPercent,
                        TakhfifMablagh = item.BongahDetail_DiscountAmount,
                        maliatDarsad = item.BongahDetail_TaxPercent,
                        maliatMablagh = item.BongahDetail_TaxAmount,
                        AvarezDarsad = item.BongahDetail_DuesPercent,
                        AvarezMablagh = item.BongahDetail_DuesAmount
                    }).ToList();


                    // The lifted comparison is false when DriverPayment is null, so only a
                    // positive amount adds the row. For example, 1500 adds a row whose jameKol is
                    // 1500 while its other fields keep defaults. Inside this branch the value
                    // cannot be null, so the fallback to 0 is never taken.
                    if (DriverPayment > 0)
                    {
                        kharj.NameKala = "پسکرایه";
                        kharj.jameKol = DriverPayment ?? 0;
                        lstKharjPrintBongahDetail.Add(kharj); //پسکرایه
                    }

                }

            }
            catch (Exception exe)
            {
                // The exception is not rethrown, so execution continues and returns whatever was
                // assigned before the failure. For example, if the first projection throws, the
                // header fields are filled but both lists are still empty.
                ClassExceptions.exeption(exe, "");

            }

            // The tuple carries the same list instances built above, so a caller that changes them
            // changes these lists.
            var rs = new Tuple<PrintBongahHeader, List<PrintBongahDetail>, List<PrintBongahDetail>>(Result, lstKalaPrintBongahDetail, lstKharjPrintBongahDetail);
            return rs;

        }




    }

}
