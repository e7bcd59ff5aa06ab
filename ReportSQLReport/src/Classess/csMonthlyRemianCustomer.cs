using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;

namespace Report.SQLReport.Classess
{
   /// <summary>
   /// Builds a customer's open-item list: payments are offset against earlier debits or credits,
   /// and what is left is reported day by day and grouped by Persian month.
   /// </summary>
   public  class csMonthlyRemianCustomer
    {
        int customerID;
        Int64 customerCoding;
        DateTime zeroDate;

        public csMonthlyRemianCustomer(int _customerID,Int64 _customerCoding,DateTime _zeroDate)
        {
            customerID = _customerID;
            customerCoding = _customerCoding;
            zeroDate = _zeroDate;
        }
        /// <summary>
        /// Set by each ledger read to the latest entry date. It stays at DateTime's default when
        /// the ledger has no dated rows.
        /// </summary>
        public DateTime LastActionDate = new DateTime();
     
        /// <summary>
        /// The first call stores its result in dailyList. From then on, the debtor builder
        /// returns that stored list when no cost center is asked for.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> GetDailyRemianCustomer()
        {
            // Cost center 0 means no cost-center filter, so this reads the whole ledger on the
            // debtor side.
            dailyList = CreateCustomerRemainAVG_per_Day(customerID, customerCoding, 0);

            if (dailyList.Count > 0)
                FormatData(dailyList, zeroDate);

            return dailyList;
        }
        /// <summary>
        /// Cache read by the debtor builder when no cost center is asked for. It is only filled here, so the monthly view reads
        /// the ledger fresh unless GetDailyRemianCustomer has already run.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> dailyList;
        /// <summary>
        /// Weighted average due date. Each open amount is weighted by the number of days from
        /// dateNow to its RemainDate, and dates before dateNow count as 0 days. Example: 100 due on
        /// dateNow and 300 due ten days later give (0*100 + 10*300) / 400 = 7.5 days. That rounds
        /// to 8, so the result is dateNow + 8.
        /// </summary>
        DateTime CalculateRas(List<fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> _lstSaveCheck, DateTime dateNow)
        {
            // Stays at the DateTime default when the list is empty, when the average is negative,
            // or when an exception is caught and logged.
            DateTime _output = new DateTime();
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] days = new int[_lstSaveCheck.Count];
                    decimal[] prices = new decimal[_lstSaveCheck.Count];


                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan dif = _lstSaveCheck[i].RemainDate.Value.Subtract(dateNow.Date);
                        if (dif.Days < 0)
                            days[i] = 0;
                        else
                            days[i] = Convert.ToInt32(dif.Days);
                        prices[i] = Convert.ToDecimal(_lstSaveCheck[i].price);
                    }
                    decimal _sum = 0, _sumPrice = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        _sum += days[i] * prices[i];
                        _sumPrice += prices[i];
                    }

                    decimal value = 0;
                    // A zero sum of amounts would divide by zero, so the average stays 0 and the
                    // result becomes dateNow itself.
                    if (_sumPrice != 0 && _sum != 0)
                        value = _sum / _sumPrice;
                    // Convert.ToInt32 on a decimal rounds half to even, so 7.5 becomes 8 and 6.5
                    // becomes 6.
                    int daysTomorrow = Convert.ToInt32(value);

                    // A negative average can only come from negative amounts in the mix. In that
                    // case the default date is kept instead.
                    if (value >= 0)
                    {
                        _output = dateNow.AddDays(daysTomorrow);
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return _output;
        }
        /// <summary>
        /// Fills in row numbers, the running balance, the average due date of every item up to this
        /// one, and the day offset from zeroDate. It relies on list being in the order the matcher
        /// built it.
        /// </summary>
        void FormatData(List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> list, DateTime zeroDate)
        {

            int cnt = 1;
            decimal _sum = 0;
            List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> LastCheck = new List<fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel>();
            // Every average is measured from the earliest open date, so all rows share one base
            // date.
            var oldyDate = list.Min(p => p.RemainDate).Value;

            foreach (var d in list)
            {
                d.row = cnt++;
                _sum += d.price ?? 0;
                d.remain = _sum;
                LastCheck.Add(d);
                // LastCheck grows by one item per row. Each row's average therefore covers this
                // item and all earlier ones, and the work grows with the square of the list
                // length.
                d.remainAVG = CalculateRas(LastCheck, oldyDate);
                // Positive when the average due date falls before zeroDate. Example: zeroDate the
                // 20th and remainAVG the 12th give 8.
                d.DayOffset = Convert.ToInt32((zeroDate - d.remainAVG).TotalDays);

            }


        }
        /// <summary>
        /// Sums the open items per Persian year-month, with a running total. isBedehkar picks the
        /// debtor matcher, otherwise the creditor matcher is used. CostCenter 0 keeps every cost
        /// center.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Customer.csMonthlyRemianCustomerModel> CreateCustomerRemainAVG_per_Month(int CostCenter = 0, Boolean isBedehkar = true)
        {
            int cnt = 1;
            decimal _sum = 0;
            List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> daillyRemainCustomer = new List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel>();
            if (isBedehkar)
                daillyRemainCustomer = CreateCustomerRemainAVG_per_Day(customerID, customerCoding, CostCenter);
            else
                daillyRemainCustomer = CreateCustomerRemainAVG_per_Day__ForBestankaran(customerID, customerCoding, CostCenter);
            // YearMonthPersian is read as "yyyyMM": the year is the first four characters and the
            // month the next two. GroupBy keeps the order in which each month first appears, so
            // the months follow the open-item order. cnt++ inside Select runs once per group
            // because ToList evaluates the query a single time.
            List<SharedDLL.fld_ControlClass.fld_Customer.csMonthlyRemianCustomerModel> monthlyRemainCustomer = daillyRemainCustomer.Where(p=>p.CostCenter==CostCenter || CostCenter==0).GroupBy(p => p.YearMonthPersian).Select(p => new SharedDLL.fld_ControlClass.fld_Customer.csMonthlyRemianCustomerModel()
            {
                row = cnt++,
                Month = int.Parse(p.Key.Substring(4, 2)),
                Year = int.Parse(p.Key.Substring(0, 4)),
                price = p.Sum(q => q.price),
                remain = 0,
                YearMonthPersian = p.Key,
                CostCenter=CostCenter
            }).ToList();
            foreach (var d in monthlyRemainCustomer)
            {
                // The Sum of nullable decimals is never null, so .Value is always present here.
                _sum += d.price.Value;
                d.remain = _sum;
                // Month names for the label. A month outside 1 to 12 leaves description unset.
                switch (d.Month)
                {
                    case 1:
                        d.description = "فروردین  سال " + d.Year.ToString();
                        break;
                    case 2:
                        d.description = "اردیبهشت  سال " + d.Year.ToString();
                        break;
                    case 3:
                        d.description = "خرداد  سال " + d.Year.ToString();
                        break;
                    case 4:
                        d.description = "تیر  سال " + d.Year.ToString();
                        break;
                    case 5:
                        d.description = "مرداد  سال " + d.Year.ToString();
                        break;
                    case 6:
                        d.description = "شهریور  سال " + d.Year.ToString();
                        break;
                    case 7:
                        d.description = "مهر  سال " + d.Year.ToString();
                        break;
                    case 8:
                        d.description = "آبان  سال " + d.Year.ToString();
                        break;
                    case 9:
                        d.description = "آذر  سال " + d.Year.ToString();
                        break;
                    case 10:
                        d.description = "دی  سال " + d.Year.ToString();
                        break;
                    case 11:
                        d.description = "بهمن  سال " + d.Year.ToString();
                        break;
                    case 12:
                        d.description = "اسفند  سال " + d.Year.ToString();
                        break;
                }

            }
            return monthlyRemainCustomer;
        }
        /// <summary>
        /// Debtor-side matcher. Ledger rows are turned into signed amounts, with debit minus
        /// credit, so positive means the customer owes. Amounts of the opposite sign then offset
        /// the oldest open items first.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> CreateCustomerRemainAVG_per_Day(int customerID, Int64 customerCoding, int? CostCenter = 0)
        {
            if (dailyList != null && CostCenter == 0)
                return dailyList;

            // Null tells GetCustomerCardexDetail to apply no cost-center filter.
            if (CostCenter == 0)
                CostCenter = null;
            long start_row;


            decimal? ss1 = 0, ss = 0;
            int cnt = 0;

            List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> list_subCheck = new List<fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel>();
            ClassFillMyForm cls = new ClassFillMyForm();
            var lst = cls.GetCustomerCardexDetail(1, customerID, customerCoding, null, null, null, null, null, CostCenter, "", 1, 999999, out cnt, out ss, out ss1, null).ToList();

            // Max over nullable dates gives null for an empty ledger, and the default DateTime is
            // then used.
            this.LastActionDate = lst.Max(p => p.Date) ?? new DateTime();

            // If the last row's running balance is zero, nothing is open and the list comes back
            // empty.
            if (lst.LastOrDefault() != null && lst.LastOrDefault().Remain == 0)
                return list_subCheck;


            // The second OrderBy becomes the main sort, so this picks the zero-balance row with
            // the lowest row number. Ties keep the date-descending order. Only rows after it are
            // matched, and 0 means the whole ledger.
            var _cx = lst.OrderByDescending(p => p.Date).OrderBy(p => p.row).FirstOrDefault(p => p.Remain == 0);
            start_row = _cx == null ? 0 : _cx.row.Value;

            int cnt2 = 1;
            // costCenter is the requested filter, or 0 when there is none, not the cost center of
            // each row.
            List<csTemp_remainMonthly> _list = lst.OrderBy(p => p.Date).Where(p => p.row > start_row).Select(p => new csTemp_remainMonthly()
            {
                date = p.Date.Value,
                sumbed = p.Bedehkar ?? 0,
                sumbes = p.Bestankar ?? 0,
                PriceInDate = (p.Bedehkar ?? 0) - (p.Bestankar ?? 0),
                costCenter = CostCenter ?? 0
            }).ToList();

            foreach (var elist in _list)
            {
                #region CheckAvailable

                //بررسی با توجه به اینکه اگر برای اولین بار میاد چک مربوطه ، نیازی نیست که جلو و عقب بگردیم چون این واریز اولیه جلوتر هیچی پرداخت نشده

                if (!list_subCheck.Any())
                {
                    // An empty list has nothing to offset, so the amount is taken as open as it
                    // stands.
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                // All open items are positive and so is this one, so it only adds a new open item.
                if (!list_subCheck.Where(p2 => p2.price < 0).Any() && elist.PriceInDate > 0)// جاری کل مفروضات یک سمت است و سمت دیگر مفروضات خالی است و مانده آن منفی است
                {
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                // The same rule for the negative side.
                if (!list_subCheck.Where(p2 => p2.price > 0).Any() && elist.PriceInDate < 0)
                {
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                //بررسی هاستوری هایی که فرق می کنند ولی متقارن هستند
                //نیاز وجود دارد برای مانده جزیی که موجب می شود مانده منفی نشود و مجبور به بعد شدن شود 
                int icnt = 0;
                // The list holds one sign only. This walks it oldest-first and lets the incoming
                // amount eat into open items. icnt only moves on when an item is left untouched.
                // After a removal, the next item slides into the same index.
                do
                {

                    //زمانی که جزئیات با هم دیگر برابر هستند ولی تاریخشان متفاوت است
                    //بنابراین میتوانند حذف شوند
                    if (list_subCheck[icnt].price + elist.PriceInDate == 0)
                    {
                        // Exact offset: both amounts vanish and nothing new is added.
                        list_subCheck.Remove(list_subCheck[icnt]);
                        break;
                    }

                    //این مفروضات پلاس . مانده نسبت به اولی باید پلاس تر شود
                    if (list_subCheck[icnt].price + elist.PriceInDate > 0 && elist.PriceInDate * list_subCheck[icnt].price < 0)
                    {
                        // A smaller payment reduces the open item in place. Example: an open 100
                        // and an incoming -30 leave 70 on the original date.
                        if (elist.PriceInDate < 0)
                        {
                            list_subCheck[icnt].price = list_subCheck[icnt].price + elist.PriceInDate;
                            break;
                        }
                        else
                        {
                            //حالا در این قسمت این بررسی صورت می گیرد که خود آیتی که وارد شده آیا قبل از مفروضات موجود در لیست است یا خیر

                            elist.PriceInDate = elist.PriceInDate + (list_subCheck[icnt].price ?? 0);
                            // The incoming positive amount is larger, so it swallows this negative
                            // item and carries the remainder to the next one. Example: an open -50
                            // and an incoming 80 leave 30 to carry on.
                            list_subCheck.Remove(list_subCheck[icnt]);
                            // ویرایش لیست مفروضاتی که مانده مونده
                            //در اینجا لیست در حال پر شدن است و داخل آن چک های واریز مونده است
                            //  چک اصلی واریز را از لیست حذف می کنیم و جمع آنرا در چک قبلی ضرب می کنیم و بعد لیست را ببه روز می کنیم


                            if (list_subCheck.Count == 0)
                            {
                                // The whole list has been used up, so the remainder becomes a new
                                // open item dated with the incoming row.
                                list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                {
                                    row = cnt2++,
                                    RemainDate = elist.date,
                                    price = elist.PriceInDate,
                                    CostCenter = elist.costCenter

                                });
                                break;

                            }
                        }

                    }
                    else
                    {

                        //این مفروضات مثبت . مانده نسبت به اولی باید کمتر شود
                        if (list_subCheck[icnt].price + elist.PriceInDate > 0 && elist.PriceInDate * list_subCheck[icnt].price > 0)
                        {
                            // Same sign as the open item: it opens a new item after the existing
                            // ones.
                            list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                            {
                                row = cnt2++,
                                RemainDate = elist.date,
                                price = elist.PriceInDate,
                                CostCenter = elist.costCenter

                            });
                            break;
                        }
                        else
                        {
                            //این مفروضات منفی . مانده نسبت به اولی باید بیشتر شود
                            if (list_subCheck[icnt].price + elist.PriceInDate < 0 && elist.PriceInDate * list_subCheck[icnt].price < 0)
                            {
                                if (elist.PriceInDate > 0)
                                {
                                    list_subCheck[icnt].price = list_subCheck[icnt].price + elist.PriceInDate;
                                    break;
                                }

                                // The mirror case. A larger negative amount absorbs this positive
                                // item and carries the remainder, which is still negative, onward.
                                elist.PriceInDate = (list_subCheck[icnt].price ?? 0) + elist.PriceInDate;
                                list_subCheck.Remove(list_subCheck[icnt]);
                                // ویرایش لیست مفروضاتی که مانده مونده
                                //در اینجا لیست در حال پر شدن است و داخل آن چک های واریز مونده است
                                //  چک اصلی واریز را از لیست حذف می کنیم و جمع آنرا در چک قبلی ضرب می کنیم و بعد لیست را ببه روز می کنیم
                                if (list_subCheck.Count == 0)
                                {
                                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                    {
                                        row = cnt2++,
                                        RemainDate = elist.date,
                                        price = elist.PriceInDate,
                                        CostCenter = elist.costCenter

                                    });
                                    break;
                                }

                            }
                            else
                            {
                                //این مفروضات منفی . مانده نسبت به اولی باید بیشتر شود
                                if (list_subCheck[icnt].price + elist.PriceInDate < 0 && elist.PriceInDate * list_subCheck[icnt].price > 0)
                                {
                                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                    {
                                        row = cnt2++,
                                        RemainDate = elist.date,
                                        price = elist.PriceInDate,
                                        CostCenter = elist.costCenter

                                    });
                                    break;
                                }
                                else
                                {
                                    icnt++;

                                }
                            }

                        }

                    }
                }
                while (list_subCheck.Count > icnt);
                #endregion
            }



            return list_subCheck;

        }

        /// <summary>
        /// Creditor-side matcher. It is the same algorithm with credit minus debit as the amount,
        /// so positive means the customer is owed.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> CreateCustomerRemainAVG_per_Day__ForBestankaran(int customerID, Int64 customerCoding, int? CostCenter = 0)
        {
            int opId = -1;

            if (CostCenter == 0)
                CostCenter = null;
            long start_row;


            decimal? ss1 = 0, ss = 0;
            int cnt = 0;

            List<SharedDLL.fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel> list_subCheck = new List<fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel>();
            ClassFillMyForm cls = new ClassFillMyForm();
            var lst = cls.GetCustomerCardexDetail(1, customerID, customerCoding, null, null, null, null, null, CostCenter, "", 1, 999999, out cnt, out ss, out ss1, null).ToList();

            this.LastActionDate = lst.Max(p => p.Date) ?? new DateTime();

            if (lst.LastOrDefault() != null && lst.LastOrDefault().Remain == 0)
                return list_subCheck;


            var _cx = lst.OrderByDescending(p => p.Date).OrderBy(p => p.row).FirstOrDefault(p => p.Remain == 0);
            start_row = _cx == null ? 0 : _cx.row.Value;

            int cnt2 = 1;
            // The sides are swapped compared with the debtor view.
            List<csTemp_remainMonthly> _list = lst.OrderBy(p => p.Date).Where(p => p.row > start_row).Select(p => new csTemp_remainMonthly()
            {
                date = p.Date.Value,
                sumbed = p.Bestankar ?? 0,
                sumbes = p.Bedehkar ?? 0,
                PriceInDate = (p.Bestankar ?? 0) - (p.Bedehkar ?? 0),
                costCenter = CostCenter ?? 0
            }).ToList();

            foreach (var elist in _list)
            {
                #region CheckAvailable

                //بررسی با توجه به اینکه اگر برای اولین بار میاد چک مربوطه ، نیازی نیست که جلو و عقب بگردیم چون این واریز اولیه جلوتر هیچی پرداخت نشده

                if (!list_subCheck.Any())
                {
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                if (!list_subCheck.Where(p2 => p2.price < 0).Any() && elist.PriceInDate > 0)// جاری کل مفروضات یک سمت است و سمت دیگر مفروضات خالی است و مانده آن منفی است
                {
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                if (!list_subCheck.Where(p2 => p2.price > 0).Any() && elist.PriceInDate < 0)
                {
                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                    {
                        row = cnt2++,
                        RemainDate = elist.date,
                        price = elist.PriceInDate,
                        CostCenter = elist.costCenter

                    });
                    continue;
                }

                //بررسی هاستوری هایی که فرق می کنند ولی متقارن هستند
                //نیاز وجود دارد برای مانده جزیی که موجب می شود مانده منفی نشود و مجبور به بعد شدن شود 
                int icnt = 0;
                do
                {

                    //زمانی که جزئیات با هم دیگر برابر هستند ولی تاریخشان متفاوت است
                    //بنابراین میتوانند حذف شوند
                    if (list_subCheck[icnt].price + elist.PriceInDate == 0)
                    {
                        list_subCheck.Remove(list_subCheck[icnt]);
                        break;
                    }

                    //این مفروضات پلاس . مانده نسبت به اولی باید پلاس تر شود
                    if (list_subCheck[icnt].price + elist.PriceInDate > 0 && elist.PriceInDate * list_subCheck[icnt].price < 0)
                    {
                        if (elist.PriceInDate < 0)
                        {
                            list_subCheck[icnt].price = list_subCheck[icnt].price + elist.PriceInDate;
                            break;
                        }
                        else
                        {
                            //حالا در این قسمت این بررسی صورت می گیرد که خود آیتی که وارد شده آیا قبل از مفروضات موجود در لیست است یا خیر

                            elist.PriceInDate = elist.PriceInDate + (list_subCheck[icnt].price ?? 0);
                            list_subCheck.Remove(list_subCheck[icnt]);
                            // ویرایش لیست مفروضاتی که مانده مونده
                            //در اینجا لیست در حال پر شدن است و داخل آن چک های واریز مونده است
                            //  چک اصلی واریز را از لیست حذف می کنیم و جمع آنرا در چک قبلی ضرب می کنیم و بعد لیست را ببه روز می کنیم


                            if (list_subCheck.Count == 0)
                            {
                                list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                {
                                    row = cnt2++,
                                    RemainDate = elist.date,
                                    price = elist.PriceInDate,
                                    CostCenter = elist.costCenter

                                });
                                break;

                            }
                        }

                    }
                    else
                    {

                        //این مفروضات مثبت . مانده نسبت به اولی باید کمتر شود
                        if (list_subCheck[icnt].price + elist.PriceInDate > 0 && elist.PriceInDate * list_subCheck[icnt].price > 0)
                        {
                            list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                            {
                                row = cnt2++,
                                RemainDate = elist.date,
                                price = elist.PriceInDate,
                                CostCenter = elist.costCenter

                            });
                            break;
                        }
                        else
                        {
                            //این مفروضات منفی . مانده نسبت به اولی باید بیشتر شود
                            if (list_subCheck[icnt].price + elist.PriceInDate < 0 && elist.PriceInDate * list_subCheck[icnt].price < 0)
                            {
                                if (elist.PriceInDate > 0)
                                {
                                    list_subCheck[icnt].price = list_subCheck[icnt].price + elist.PriceInDate;
                                    break;
                                }

                                elist.PriceInDate = (list_subCheck[icnt].price ?? 0) + elist.PriceInDate;
                                list_subCheck.Remove(list_subCheck[icnt]);
                                // ویرایش لیست مفروضاتی که مانده مونده
                                //در اینجا لیست در حال پر شدن است و داخل آن چک های واریز مونده است
                                //  چک اصلی واریز را از لیست حذف می کنیم و جمع آنرا در چک قبلی ضرب می کنیم و بعد لیست را ببه روز می کنیم
                                if (list_subCheck.Count == 0)
                                {
                                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                    {
                                        row = cnt2++,
                                        RemainDate = elist.date,
                                        price = elist.PriceInDate,
                                        CostCenter = elist.costCenter

                                    });
                                    break;
                                }

                            }
                            else
                            {
                                //این مفروضات منفی . مانده نسبت به اولی باید بیشتر شود
                                if (list_subCheck[icnt].price + elist.PriceInDate < 0 && elist.PriceInDate * list_subCheck[icnt].price > 0)
                                {
                                    list_subCheck.Add(new fld_ControlClass.fld_Customer.csDaillyRemianCustomerModel()
                                    {
                                        row = cnt2++,
                                        RemainDate = elist.date,
                                        price = elist.PriceInDate,
                                        CostCenter = elist.costCenter

                                    });
                                    break;
                                }
                                else
                                {
                                    icnt++;

                                }
                            }

                        }

                    }
                }
                while (list_subCheck.Count > icnt);
                #endregion
            }
            // Multiplies by -1 so the result is expressed again as debit minus credit. Open
            // credits therefore come out negative.
            foreach (var opelist in list_subCheck)
            {
                opelist.price = opelist.price * opId;
            }


            return list_subCheck;

        }
    }
}
