/*
 * Builds one person's bill detail for a date range from their per-day attendance results and their
 * payroll records. The single method opens a database context and loads three things: the person's
 * cyclic shift rows, their private legal status (or one filled from the public status), and an
 * optional penalty setting. It then adds up each attendance total into an hours-and-minutes
 * TimeSpan. It works out an hourly rate, either from a daily fee or from base payment over
 * scheduled shift hours, and derives each fee from that rate or from fixed hourly amounts. When no
 * legal status can be found, it shows an error and returns an empty bill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportPayroll.Class;

namespace Report.Class
{
    /// <summary>
    /// Holds no state, so each call to classRetBill stands alone.
    /// </summary>
    public class CalCulateBillDetail
    {
        /// <summary>
        /// Both _Startdate and _EndDate must have values, since the shift query reads .Value on
        /// them. Every item in _lstinInOut must have values in all the summed TimeSpan properties.
        /// An empty list gives zero totals.
        /// </summary>
        public ClassBillDetailcycle classRetBill(List<ClassCalculatepersonimOut> _lstinInOut,int _personalId, DateTime? _Startdate,DateTime? _EndDate, double _BasePayment)
        {
            // The using block disposes the context on every exit, including the early return when
            // no legal status exists.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                List<AccountingDataContext.PayRollSetShiftCyclic> lstSetShiftCycle = new List<AccountingDataContext.PayRollSetShiftCyclic>();


                // If the person has no non-recycled cyclic shift row, customerID falls back to 0,
                // so the schedule query below reads rows stored under personal id 0 instead.
                int customerID = _personalId;
                var k = db.PayRollSetShiftCyclics.FirstOrDefault(w => w.PERSONALID == _personalId  && (w.RECYCLED == false || w.RECYCLED == null));
                if (k == null)
                    customerID = 0;

                // Supplies PERSONAL_WBDATE, which sets the earliest shift date taken into the
                // range.
                var personal = db.PayRollPersonals.Where(p => p.PERSONALID == _personalId).FirstOrDefault();
              
                // Keeps only shift number 1 rows whose entry date lies within the requested range
                // and not before PERSONAL_WBDATE. These rows later give the scheduled hours used
                // to derive the hourly rate.
                lstSetShiftCycle = db.PayRollSetShiftCyclics.Where(w => w.PERSONALID == customerID && w.SETSHIFTCICLIC_NubmerOfShift == 1 && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= _Startdate.Value.Date &&
                    w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= _EndDate.Value.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= personal.PERSONAL_WBDATE && (w.RECYCLED == false || w.RECYCLED == null)).ToList();


                AccountingDataContext.PayRollLegalStatusPrivate personalLegalPrivate = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == _personalId && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                



                // With no private legal status on record, GetPrivateFromPublic is asked to fill
                // one through its out parameter.
                if (personalLegalPrivate == null)
                {
                    personalLegalPrivate = new AccountingDataContext.PayRollLegalStatusPrivate();
                    new ReportPayroll.Class.ClassFillLegalPrivate().GetPrivateFromPublic(_personalId,out personalLegalPrivate);
                    if (personalLegalPrivate == null)
                    {
                        // Without any legal status, no fee can be computed, so the user is told
                        // and an empty bill is returned.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("حکم عمومی تعریف نشده است", "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

                        return new ClassBillDetailcycle();
                    }
                }
                 // Only whether this enabled, non-recycled setting row exists matters; it switches
                 // on the capped Dirkard total further down.
                 var DirkardJarimeh = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "DirkardJarimeh" && w.SETTINGSYSTEM_FLAG == true &&
                    (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
            
                // Totals in minutes are rounded, turned into an int, and split into hours and
                // remaining minutes. For example, 125.4 minutes rounds to 125 and becomes
                // TimeSpan(2, 5, 0).
                double AbsentAll = Math.Round( _lstinInOut.Sum(p => (double)p.AbsentAll.Value.TotalMinutes));
                int AbsentAllnew = int.Parse(AbsentAll.ToString());
                TimeSpan SumAbsentAll = new TimeSpan(AbsentAllnew / 60, AbsentAllnew % 60, 0); ;

                double Dirkard = Math.Round( _lstinInOut.Sum(p => (double)p.Dirkard.Value.TotalMinutes));
                int Dirkardnew = int.Parse(Dirkard.ToString());
                TimeSpan SumDirkard = new TimeSpan(Dirkardnew / 60, Dirkardnew % 60, 0); 

                double AbsentEffdiffrentAll = Math.Round( _lstinInOut.Sum(p => (double)p.AbsentEffdiffrentAll.Value.TotalMinutes));
                int AbsentEffdiffrentAllnew = int.Parse(AbsentEffdiffrentAll.ToString());
                TimeSpan SumAbsentEffdiffrentAll = new TimeSpan(AbsentEffdiffrentAllnew / 60, AbsentEffdiffrentAllnew % 60, 0); 

                // Unlike the other totals, each item is rounded before summing. So two items of
                // 10.4 minutes give 20 here, where the pattern above would give 21.
                int AbsenteffInnew = (int)(_lstinInOut.Sum(p => Math.Round( (double)p.AbsenteffIn.Value.TotalMinutes)));
                TimeSpan SumAbsenteffIn = new TimeSpan(AbsenteffInnew / 60, AbsenteffInnew % 60, 0); 

                double HolydayOverTime = Math.Round( _lstinInOut.Sum(p => (double)p.HolydayOverTime.Value.TotalMinutes));
                int HolydayOverTimenew = int.Parse(HolydayOverTime.ToString());
                TimeSpan SumHolydayOverTime = new TimeSpan(HolydayOverTimenew / 60, HolydayOverTimenew % 60, 0); 

                double katrKard = Math.Round( _lstinInOut.Sum(p => (double)p.katrKard.Value.TotalMinutes));
                int katrKardnew = int.Parse(katrKard.ToString());
                TimeSpan SumkatrKard = new TimeSpan(katrKardnew / 60, katrKardnew % 60, 0); 

                double leave = Math.Round( _lstinInOut.Sum(p => (double)p.leave.Value.TotalMinutes));
                int leavenew = int.Parse(leave.ToString());
                TimeSpan Sumleave = new TimeSpan(leavenew / 60, leavenew % 60, 0); 

                double mission = Math.Round( _lstinInOut.Sum(p => (double)p.mission.Value.TotalMinutes));
                int missionnew = int.Parse(mission.ToString());
                TimeSpan Summission = new TimeSpan(missionnew / 60, missionnew % 60,0); 

                double NightTimeContentOvertime = Math.Round( _lstinInOut.Sum(p => (double)p.NightTimeContentOvertime.Value.TotalMinutes));
                int NightTimeContentOvertimenew = int.Parse(NightTimeContentOvertime.ToString());
                TimeSpan SumNightTimeContentOvertime = new TimeSpan(NightTimeContentOvertimenew / 60, NightTimeContentOvertimenew % 60,0 ); 

                double NightTimeContentregular = Math.Round( _lstinInOut.Sum(p => (double)p.NightTimeContentregular.Value.TotalMinutes));
                int NightTimeContentregularnew = int.Parse(NightTimeContentregular.ToString());
                TimeSpan SumNightTimeContentregular = new TimeSpan(NightTimeContentregularnew / 60, NightTimeContentregularnew % 60, 0); 

                double permissionOverTime = Math.Round( _lstinInOut.Sum(p => (double)p.permissionOverTime.Value.TotalMinutes));
                int permissionOverTimenew = int.Parse(permissionOverTime.ToString());
                TimeSpan SumpermissionOverTime = new TimeSpan(permissionOverTimenew / 60, permissionOverTimenew % 60, 0); 

                double RegularOvertime = Math.Round( _lstinInOut.Sum(p => (double)p.RegularOvertime.Value.TotalMinutes));
                int RegularOvertimenew = int.Parse(RegularOvertime.ToString());
                
                TimeSpan SumRegularOvertime = new TimeSpan(RegularOvertimenew / 60, RegularOvertimenew % 60, 0);

                double leaveEstelaji = Math.Round(_lstinInOut.Sum(p => (double)p.leaveEstelaji.Value.TotalMinutes));
                int leaveEstelajinew = int.Parse(leaveEstelaji.ToString());

                TimeSpan SumleaveleaveEstelaji = new TimeSpan(leaveEstelajinew / 60, leaveEstelajinew % 60, 0);

                double leaveBedoneHoghog = Math.Round(_lstinInOut.Sum(p => (double)p.leaveBedoneHoghog.Value.TotalMinutes));
                int leaveBedoneHoghognew = int.Parse(leaveBedoneHoghog.ToString());

                TimeSpan SumleaveleaveBedoneHoghog = new TimeSpan(leaveBedoneHoghognew / 60, leaveBedoneHoghognew % 60, 0);


                // The bill receives every summed TimeSpan. DirkardJarimehSumMin starts at 0 so it
                // stays 0 when the penalty setting is absent.
                ClassBillDetailcycle personalBill = new ClassBillDetailcycle();

                personalBill.SumAbsentAll = SumAbsentAll;
                personalBill.SumDirkard = SumDirkard;
                personalBill.SumAbsentEffdiffrentAll = SumAbsentEffdiffrentAll;
                personalBill.SumAbsenteffIn = SumAbsenteffIn;
                personalBill.SumHolydayOverTime = SumHolydayOverTime;
                personalBill.SumkatrKard = SumkatrKard;
                personalBill.Sumleave = Sumleave;
                personalBill.Summission = Summission;
                personalBill.SumNightTimeContentOvertime = SumNightTimeContentOvertime;
                personalBill.SumNightTimeContentregular = SumNightTimeContentregular;
                personalBill.SumpermissionOverTime = SumpermissionOverTime;
                personalBill.SumRegularOvertime = SumRegularOvertime;
                personalBill.SumleaveleaveEstelaji = SumleaveleaveEstelaji;
                personalBill.SumleaveleaveBedoneHoghog = SumleaveleaveBedoneHoghog;
                personalBill.DirkardJarimehSumMin = 0;

                // Each record adds at most 60 Dirkard minutes. For example, records of 90 and 30
                // minutes give 60 + 30 = 90.
                if (DirkardJarimeh != null)
                {
                    double DirkardJarimehMin = 0;
                    foreach (ClassCalculatepersonimOut item in _lstinInOut)
                    {
                        if (item.Dirkard.Value.TotalMinutes > 60)
                        {
                            DirkardJarimehMin = DirkardJarimehMin + 60;
                        }
                        else
                        {
                            DirkardJarimehMin = DirkardJarimehMin + item.Dirkard.Value.TotalMinutes;
                        }
                    }
                    personalBill.DirkardJarimehSumMin = DirkardJarimehMin;
                }
               

                // Groups the scheduled shift rows by entry date, so each day appears as one group
                // keyed by that date.
                var cyc = from w in lstSetShiftCycle
                          where w.SETSHIFTCICLIC_DATETIMEIN != null
                          group w by w.SETSHIFTCICLIC_DATETIMEIN.Value.Date into x
                          select x into g
                          select g;
                var month = cyc.Distinct();
                TimeSpan TotalTime = new TimeSpan(0, 0, 0);
                double tedadCalAmALi = 0;
                // A positive daily fee is used directly as the rate and stored as feeHourlyPrice.
                // Otherwise the rate comes from base payment divided by scheduled hours.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_DaylyFee != null && personalLegalPrivate.LEGALSTATUSPRIVATE_DaylyFee > 0)
                {
                    tedadCalAmALi = personalLegalPrivate.LEGALSTATUSPRIVATE_DaylyFee.Value;
                    personalBill.feeHourlyPrice = tedadCalAmALi;
                }
                else
                {
                    // For each day, the first row's exit time minus its entry time is added to the
                    // scheduled total. Every such row must have an exit time.
                    foreach (var item in month)
                    {
                        TotalTime = TotalTime + (item.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == item.Key).FirstOrDefault().SETSHIFTCICLIC_DATETIMEOUT.Value -

            item.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == item.Key).FirstOrDefault().SETSHIFTCICLIC_DATETIMEIN.Value);
                    }
                    // With no scheduled minutes, the rate stays 0, which avoids dividing by zero
                    // and makes every rate-based fee below 0. For example, 1,000,000 over 10560
                    // minutes (176 hours) gives about 5681.8 per hour.
                    if (TotalTime.TotalMinutes > 0)
                    {
                        tedadCalAmALi = _BasePayment / ((Math.Round(TotalTime.TotalMinutes, 0)) / 60);
                        personalBill.feeHourlyPrice = tedadCalAmALi;
                    }
                }

                // A null or true model flag means rate times multiplier; false means the fixed
                // hourly amount. For example, a rate of 5000 with MEABSENTEEISM 1.4 gives 7000.
                // Whichever field is chosen must have a value.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == null || personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == true)
                    personalBill.feeAbsentAll = tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_MEABSENTEEISM.Value;
                else
                    personalBill.feeAbsentAll = personalLegalPrivate.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT.Value;

                // Same choice for holiday overtime: FAOVERTIME as multiplier, or the fixed holiday
                // hourly amount.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL == null || personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL == true)
                    personalBill.feeHolydayOverTime = tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_FAOVERTIME.Value;
                else
                    personalBill.feeHolydayOverTime = personalLegalPrivate.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT.Value;
                
                // Both night fees get the same value, from the ANWORK multiplier or the fixed
                // ANWORK hourly amount.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGNightMODEL == null || personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGNightMODEL == true)
                {
                    personalBill.feeNightTimeContentOvertime = tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_ANWORK.Value;
                    personalBill.feeNightTimeContentregular = tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_ANWORK.Value;
                }
                else
                {
                    personalBill.feeNightTimeContentOvertime = personalLegalPrivate.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT.Value;
                    personalBill.feeNightTimeContentregular = personalLegalPrivate.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT.Value;
                }

                // Here the fixed amount applies only when the flag is explicitly false, and a
                // missing fixed amount gives 0. In every other case the NAOVERTIME multiplier is
                // used, with 0 when it is missing.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL != null && personalLegalPrivate.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == false)
                    personalBill.feeRegularOvertime = personalLegalPrivate.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.HasValue ? personalLegalPrivate.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.Value : 0;
                else

                    personalBill.feeRegularOvertime = personalLegalPrivate.LEGALSTATUSPRIVATE_NAOVERTIME != null ? tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_NAOVERTIME.Value : 0;

                // feemission is set only when AMISSION has a value; otherwise it keeps the default
                // from the new ClassBillDetailcycle.
                if (personalLegalPrivate.LEGALSTATUSPRIVATE_AMISSION != null)
                    personalBill.feemission = personalLegalPrivate.LEGALSTATUSPRIVATE_AMISSION != null ? tedadCalAmALi * personalLegalPrivate.LEGALSTATUSPRIVATE_AMISSION.Value : 0;
                // Fees stay per-hour values; multiplying them by the summed times is left to the
                // caller.
                return personalBill;
            }
        }

    }
}
