/*
 * Builds and shows a pay slip for one person and one month. billCallCalculate loads the payroll
 * bill rows and picks the one that matches the person, month and year. It writes each amount as
 * formatted text into the Name of a component on the billreport instance held in a field. Each
 * component's GetValue event is wired to BPeymant_GetValue, which sets the printed value from the
 * component that raised the event. Person details, the month name and the print date come from the
 * arguments or the current clock, and Show() is called last.
 */
namespace Report.Class
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using DataBase;


  using Stimulsoft.Report;
  using Stimulsoft.Report.Components;

  /// <summary>
  /// Fills and shows the monthly pay slip report.
  /// </summary>
  public class ClassBillReport
  {
    #region Fields

    /// <summary>
    /// The DTconvert.
    /// </summary>
    private ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();

    /// <summary>
    /// The billreport.
    /// </summary>
    private BillReport billreport = new BillReport();

    /// <summary>
    /// The bill.
    /// </summary>
    private List<PayRollBill> bill = new List<PayRollBill>();

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// The bill call calculate.
    /// </summary>
    /// <param name="_personalid">
    /// The _personalid.
    /// </param>
    /// <param name="_month">
    /// The _month.
    /// </param>
    public void billCallCalculate(int _personalid, int _month, int _year, string Npersonal, string NameFamily, string AccountNumber, string _namemonth)
    {
      // Reads every row of PayRollBills into a list, so the Where below filters in memory rather
      // than in the database query.
      var Bill = ClassDataBaseAsan7.asan_dbAsan7.PayRollBills.ToList();
      // The month and year of BILL_MONTH are both compared, so only the slip of that month in
      // that year matches. A null BILL_MONTH throws on .Value.
      var itembill = Bill.Where(
        w => w.PERSONALID == _personalid && (w.BILL_MONTH.Value.Date.Month == _month) && (w.BILL_MONTH.Value.Date.Year == _year));
      /////بازپرداخت
      string nullvalue = "0";
      // If no row matches, First() throws InvalidOperationException here, before any component is
      // set. Each First() call runs the deferred filter again and takes the earliest match in list
      // order. A present amount is turned into text, parsed back with double.Parse, then formatted
      // with "N0", which rounds to a whole number with group separators. For example, 1234567.6
      // shows as 1,234,568 under a culture whose separator is a comma. A null amount shows as "0".
      billreport.BPeymant.Name = itembill.First().BILL_RBPAYMENT.HasValue
                                   ? double.Parse(itembill.First().BILL_RBPAYMENT.ToString()).ToString("N0")
                                   : nullvalue;
      // The component's value is not bound to a data source. It keeps its text in Name, and this
      // handler supplies the value from the component whenever the report engine raises GetValue.
      billreport.BPeymant.GetValue += BPeymant_GetValue;

      /////Absentday غیبت
      billreport.Absentday.Name = itembill.First().BILL_ABSENCE.HasValue
                                    ? double.Parse(itembill.First().BILL_ABSENCE.ToString()).ToString("N0")
                                    : nullvalue;
      // Every component below follows the same pattern and shares the one handler, so a change to
      // BPeymant_GetValue alters how all of them print.
      billreport.Absentday.GetValue += BPeymant_GetValue;

      ////aword پاداش
      billreport.aword.Name = itembill.First().BILL_REWARD.HasValue
                                ? double.Parse(itembill.First().BILL_REWARD.ToString()).ToString("N0")
                                : nullvalue;
      billreport.aword.GetValue += BPeymant_GetValue;

      ////ben بهره مندی
      billreport.Ben.Name = itembill.First().BILL_BEN.HasValue
                              ? double.Parse(itembill.First().BILL_BEN.ToString()).ToString("N0")
                              : nullvalue;
      billreport.Ben.GetValue += BPeymant_GetValue;

      ////ChildRight حق اولاد
      billreport.ChildRight.Name = itembill.First().BILL_DESCENDANTS.HasValue
                                     ? double.Parse(itembill.First().BILL_DESCENDANTS.ToString()).ToString("N0")
                                     : nullvalue;
      billreport.ChildRight.GetValue += BPeymant_GetValue;

      ////Efficenc بازده کاری
      billreport.Efficency.Name = itembill.First().BILL_EFFICIENCY.HasValue
                                    ? double.Parse(itembill.First().BILL_EFFICIENCY.ToString()).ToString("N0")
                                    : nullvalue;
      billreport.Efficency.GetValue += BPeymant_GetValue;

      ////Estelagi حق استایل
      billreport.Estelagi.Name = itembill.First().BILL_SICK.HasValue
                                   ? double.Parse(itembill.First().BILL_SICK.ToString()).ToString("N0")
                                   : nullvalue;
      billreport.Estelagi.GetValue += BPeymant_GetValue;

      ////Fee حق
      billreport.Fee.Name = itembill.First().BILL_FEE.HasValue
                              ? double.Parse(itembill.First().BILL_FEE.ToString()).ToString("N0")
                              : nullvalue;
      billreport.Fee.GetValue += BPeymant_GetValue;

      ////Holyday تعطیل کاری
      billreport.Holyday.Name = itembill.First().BILL_OFRIDAY.HasValue
                                  ? double.Parse(itembill.First().BILL_OFRIDAY.ToString()).ToString("N0")
                                  : nullvalue;
      billreport.Holyday.GetValue += BPeymant_GetValue;

      ////Insurance بیمه تکمیلی
      billreport.Insurance.Name = itembill.First().BILL_SPINSURNCE.HasValue
                                    ? double.Parse(itembill.First().BILL_SPINSURNCE.ToString()).ToString("N0")
                                    : nullvalue;
      billreport.Insurance.GetValue += BPeymant_GetValue;

      ////kharobar خواربار
      billreport.kharobar.Name = itembill.First().BILL_GROCERY.HasValue
                                   ? double.Parse(itembill.First().BILL_GROCERY.ToString()).ToString("N0")
                                   : nullvalue;
      billreport.kharobar.GetValue += BPeymant_GetValue;

      ////Lanch حق ناهار
      billreport.Lanch.Name = itembill.First().BILL_LUNCH.HasValue
                                ? double.Parse(itembill.First().BILL_LUNCH.ToString()).ToString("N0")
                                : nullvalue;
      billreport.Lanch.GetValue += BPeymant_GetValue;

      ////Loan فوق العاده اسنفاده از سریس
      billreport.Loan.Name = itembill.First().BILL_PERSUADE.HasValue
                               ? double.Parse(itembill.First().BILL_PERSUADE.ToString()).ToString("N0")
                               : nullvalue;
      billreport.Loan.GetValue += BPeymant_GetValue;

      ////Mission ماموریت خارج از نوبت
      billreport.Mission.Name = itembill.First().BILL_MISSION.HasValue
                                  ? double.Parse(itembill.First().BILL_MISSION.ToString()).ToString("N0")
                                  : nullvalue;
      billreport.Mission.GetValue += BPeymant_GetValue;

      ////Estehghagi اضافه کار نظارتی
      billreport.Estehghagi.Name = itembill.First().BILL_ENTITLEMENT.HasValue
                                     ? double.Parse(itembill.First().BILL_ENTITLEMENT.ToString()).ToString("N0")
                                     : nullvalue;
      billreport.Estehghagi.GetValue += BPeymant_GetValue;

      ////Nightime اضافه کار شب
      billreport.Nightime.Name = itembill.First().BILL_WANIGHT.HasValue
                                   ? double.Parse(itembill.First().BILL_WANIGHT.ToString()).ToString("N0")
                                   : nullvalue;
      billreport.Nightime.GetValue += BPeymant_GetValue;

      ////RegularOvertime اضافه کار موردی
      billreport.RegularOvertime.Name = itembill.First().BILL_NOVERTIME.HasValue
                                          ? double.Parse(itembill.First().BILL_NOVERTIME.ToString()).ToString("N0")
                                          : nullvalue;
      billreport.RegularOvertime.GetValue += BPeymant_GetValue;

      ////MrkhasiBedonHghog مرخصی بدون حقوق
      billreport.MrkhasiBedonHghog.Name = itembill.First().BILL_NOPAYMENT.HasValue
                                            ? double.Parse(itembill.First().BILL_NOPAYMENT.ToString()).ToString("N0")
                                            : nullvalue;
      billreport.MrkhasiBedonHghog.GetValue += BPeymant_GetValue;

      ////BILL_YEARS حق سنوات
      billreport.Years.Name = !string.IsNullOrEmpty(itembill.First().BILL_YEARS.ToString())
                                ? double.Parse(itembill.First().BILL_YEARS.ToString()).ToString("N0")
                                : nullvalue;
      // Years tests whether the text of BILL_YEARS is empty instead of checking HasValue. An empty
      // text falls back to "0", and any other text must parse as a double or double.Parse throws.
      billreport.Years.GetValue += BPeymant_GetValue;

      ////BILL_TRANSPORTATION حق اتوبوس
      billreport.Transportation.Name = itembill.First().BILL_TRANSPORTATION.HasValue
                                         ? double.Parse(itembill.First().BILL_TRANSPORTATION.ToString()).ToString("N0")
                                         : nullvalue;
      billreport.Transportation.GetValue += BPeymant_GetValue;

      ////بازپرداخت
      billreport.Backpeyment.Name = itembill.First().BILL_RBPAYMENT.HasValue
                                      ? double.Parse(itembill.First().BILL_RBPAYMENT.ToString()).ToString("N0")
                                      : nullvalue;
      // Backpeyment is filled from the same BILL_RBPAYMENT column as BPeymant, so both show the
      // same number.
      billreport.Backpeyment.GetValue += BPeymant_GetValue;

      // Mosaedeh follows the same null rule with BILL_ADVANCE: a missing advance prints "0".
      billreport.Mosaedeh.Name = itembill.First().BILL_ADVANCE.HasValue
                                   ? double.Parse(itembill.First().BILL_ADVANCE.ToString()).ToString("N0")
                                   : nullvalue;
      billreport.Mosaedeh.GetValue += BPeymant_GetValue;

      ////دریافتی کتبی
      billreport.Holyday.Name = itembill.First().BILL_FESTIVE.HasValue
                                  ? double.Parse(itembill.First().BILL_FESTIVE.ToString()).ToString("N0")
                                  : nullvalue;
      billreport.Holyday.GetValue += BPeymant_GetValue;


      /////جمع پرداختی
      billreport.SumPayment.Name = itembill.First().BILL_NOPAYMENT.HasValue
                                     ? double.Parse(itembill.First().BILL_NOPAYMENT.ToString()).ToString("N0")
                                     : nullvalue;
      billreport.SumPayment.GetValue += BPeymant_GetValue;

      ////جمع کسورات
      billreport.SumDducted.Name = itembill.First().BILL_DEDUCTIONS.HasValue
                                     ? double.Parse(itembill.First().BILL_DEDUCTIONS.ToString()).ToString("N0")
                                     : nullvalue;
      billreport.SumDducted.GetValue += BPeymant_GetValue;

      ////جمع خالص پرداختی
      billreport.SumPeymentKhales.Name = itembill.First().BILL_NPAYMENT.HasValue
                                           ? double.Parse(itembill.First().BILL_NPAYMENT.ToString()).ToString("N0")
                                           : nullvalue;
      // The three totals are taken from stored columns of the bill row, not added up from the
      // items above, so they print whatever the row holds even if it differs from the sum of the
      // shown items.
      billreport.SumPeymentKhales.GetValue += BPeymant_GetValue;

      ////نام ماه
      billreport.BillMonth.Name = _namemonth;
      // BillMonth prints the caller's month name as given. _month only selects the row and is
      // never printed itself.
      billreport.BillMonth.GetValue += BPeymant_GetValue;

      ////تاریخ پرینت
      billreport.DatePrint.Name = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
        
      // DatePrint is today's date passed through DTconvert's Persian conversion and formatted
      // year/month/day with slashes. It reflects when the slip is built, not the bill month.
      billreport.DatePrint.GetValue += BPeymant_GetValue;

      ////شماره فیش
      billreport.BillNum.Name = itembill.First().ID.ToString();
      // BillNum is the ID of the matched row as plain text, with no grouping or padding.
      billreport.BillNum.GetValue += BPeymant_GetValue;

      // The personnel number, name and account come straight from the caller and are not checked
      // against the matched row, which was chosen by _personalid alone.
      billreport.txtNPersonal.Name = Npersonal; 
      billreport.txtNPersonal.GetValue += BPeymant_GetValue;
      billreport.txtFamily.Name = NameFamily;
      billreport.txtFamily.GetValue += BPeymant_GetValue;
      billreport.AccountNum.Name = AccountNumber;
      billreport.AccountNum.GetValue += BPeymant_GetValue;
      // Show() is called only after every component has its Name and handler, so the report opens
      // with all values in place.
      billreport.Show();
    }
      /// <summary>
      /// This shared GetValue handler serves every component on the slip. It writes only e.Value
      /// and takes the text from the component that raised the event.
      /// </summary>
      public void BPeymant_GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
      {
          // The printed text depends entirely on the raising component's ToString(), so no
          // component-specific logic runs here.
          e.Value = sender.ToString();
      }

    #endregion
  }
}
