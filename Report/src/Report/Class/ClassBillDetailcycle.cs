/*
 * Carries one person's per-cycle totals for a bill: 20 nullable durations, 18 fee amounts, a few
 * codes and a free-text description. It does no calculation; the full constructor copies each
 * argument into the property of the same suffix, and the empty constructor leaves every property
 * at its default so values can be set one by one. Whatever builds an instance decides how the fee
 * and duration values relate.
 */
using System;

namespace Report.Class
{
    public class ClassBillDetailcycle
    {
        /// <summary>
        /// Identifies the person; the class itself never checks it for zero or duplicates.
        /// </summary>
        public int PERSONALID { get; set; }
        public bool NoShift { get; set; }
        /// <summary>
        /// A null sum stays distinct from TimeSpan.Zero, so readers can tell a missing total from a
        /// zero one and must handle null before doing arithmetic.
        /// </summary>
        public TimeSpan? SumHolydayOverTime { get; set; }
        public TimeSpan? SumTajilKhoroj { get; set; }
        public TimeSpan? SumDirkard { get; set; }
        public TimeSpan? SumkatrKard { get; set; }
        public TimeSpan? Sumleave { get; set; }
        public TimeSpan? SumleaveleaveEstelaji { get; set; }
        public TimeSpan? SumleaveleaveBedoneHoghog { get; set; }
        public TimeSpan? SumleaveNorAbsent { get; set; }
        public TimeSpan? Summission { get; set; }
        public TimeSpan? SumAbsentAll { get; set; }
        public TimeSpan? SumAbsentEffdiffrentAll { get; set; }
        public TimeSpan? SumAbsenteffIn { get; set; }
        public TimeSpan? SumAbsenteffOut { get; set; }
        public TimeSpan? SumRegularOvertime { get; set; }
        public TimeSpan? SumWithoutefficencyOvertime { get; set; }
        public TimeSpan? SumNightTimeContentregular { get; set; }
        public TimeSpan? SumNightTimeContentOvertime { get; set; }
        public TimeSpan? SuminefficencyOvertime { get; set; }
        public TimeSpan? SumoutefficencyOvertime { get; set; }
        public TimeSpan? SumpermissionOverTime { get; set; }
        /// <summary>
        /// The full constructor has no parameter for this code, so it stays null unless it is set
        /// afterward.
        /// </summary>
        public int? NobatKariCodeSet { get; set; }
        /// <summary>
        /// A double? rather than a TimeSpan?, so it holds a plain number and can be null on its
        /// own, apart from the SumDirkard duration.
        /// </summary>
        public double? DirkardJarimehSumMin { get; set; }

        /// <summary>
        /// Fees are non-nullable doubles, so an unset fee reads as 0 and cannot be told apart from
        /// a real zero.
        /// </summary>
        public double feeHolydayOverTime { get; set; }
        public double feeTajilKhoroj { get; set; }
        public double feeDirkard { get; set; }
        public double feekatrKard { get; set; }
        public double feeleave { get; set; }
        public double feemission { get; set; }
        public double feeAbsentAll { get; set; }
        public double feeAbsentEffdiffrentAll { get; set; }
        public double feeAbsenteffIn { get; set; }
        public double feeAbsenteffOut { get; set; }
        public double feeRegularOvertime { get; set; }
        public double feeWithoutefficencyOvertime { get; set; }
        public double feeNightTimeContentregular { get; set; }
        public double feeNightTimeContentOvertime { get; set; }
        public double feeinefficencyOvertime { get; set; }
        public double feeoutefficencyOvertime { get; set; }
        public double feepermissionOverTime { get; set; }
        /// <summary>
        /// No duration in this class has the same suffix as this value, and the three leave
        /// sub-sums above (Estelaji, BedoneHoghog, NorAbsent) have no fee of their own either.
        /// </summary>
        public double feeHourlyPrice { get; set; }

        /// <summary>
        /// Free text; the constructor stores it without any check, so it may be null.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Takes 42 positional arguments whose order differs from the property order: for example
        /// SumAbsentAll comes second among the durations, and the Absenteff durations come after
        /// Description. Many neighbors share a type, so two swapped TimeSpan? or double arguments
        /// still compile and quietly fill the wrong totals. Named arguments at call sites avoid
        /// this.
        /// </summary>
        public ClassBillDetailcycle(
            int _PERSONALID
            , bool _NoShift
            , TimeSpan? _SumHolydayOverTime
            , TimeSpan? _SumAbsentAll
            , TimeSpan? _SumDirkard
            , TimeSpan? _SumTajilKhoroj
            , TimeSpan? _SumkatrKard
            , TimeSpan? _Sumleave
            , TimeSpan? _SumleaveleaveEstelaji
            , TimeSpan? _SumleaveleaveBedoneHoghog
            , TimeSpan? _SumleaveNorAbsent
            , TimeSpan? _Summission
            , TimeSpan? _SumpermissionOverTime
            , TimeSpan? _SumRegularOvertime
            , TimeSpan? _SuminefficencyOvertime
            , TimeSpan? _SumoutefficencyOvertime
            , TimeSpan? _SumWithoutefficencyOvertime
            , TimeSpan? _SumNightTimeContentregular
            , TimeSpan? _SumNightTimeContentOvertime
            , string _Description
            , double? _DirkardJarimehSumMin
            , TimeSpan? _SumAbsenteffIn
            , TimeSpan? _SumAbsenteffOut
            , TimeSpan? _SumAbsentEffdiffrentAll
            , double _feeHolydayOverTime
            , double _feeTajilKhoroj
            , double _feeDirkard
            , double _feekatrKard
            , double _feeleave
            , double _feemission
            , double _feeAbsentAll
            , double _feeAbsentEffdiffrentAll
            , double _feeAbsenteffIn
            , double _feeAbsenteffOut
            , double _feeRegularOvertime
            , double _feeWithoutefficencyOvertime
            , double _feeNightTimeContentregular
            , double _feeNightTimeContentOvertime
            , double _feeinefficencyOvertime
            , double _feeoutefficencyOvertime
            , double _feepermissionOverTime
            , double _feeHourlyPrice
           )
        {
            // Plain copies with no validation: negative durations, NaN fees and nulls are all kept
            // as given.
            PERSONALID = _PERSONALID;
            NoShift = _NoShift;
            SumRegularOvertime = _SumRegularOvertime;
            SumHolydayOverTime = _SumHolydayOverTime;
            SumAbsentAll = _SumAbsentAll;
            SumDirkard = _SumDirkard;
            SumTajilKhoroj = _SumTajilKhoroj;
            SumkatrKard = _SumkatrKard;
            Sumleave = _Sumleave;
            SumleaveleaveEstelaji = _SumleaveleaveEstelaji;
            SumleaveleaveBedoneHoghog = _SumleaveleaveBedoneHoghog;
            Summission = _Summission;
            SumpermissionOverTime = _SumpermissionOverTime;
            SuminefficencyOvertime = _SuminefficencyOvertime;
            SumoutefficencyOvertime = _SumoutefficencyOvertime;
            SumWithoutefficencyOvertime = _SumWithoutefficencyOvertime;
            SumNightTimeContentregular = _SumNightTimeContentregular;
            SumNightTimeContentOvertime = _SumNightTimeContentOvertime;
            Description = _Description;
            SumAbsenteffIn = _SumAbsenteffIn;
            SumAbsenteffOut = _SumAbsenteffOut;
            SumAbsentEffdiffrentAll = _SumAbsentEffdiffrentAll;
            // Fees are assigned from their own parameters, separate from the durations, so
            // changing a duration never changes any fee.
            feeHolydayOverTime = _feeHolydayOverTime ;
            feeTajilKhoroj = _feeTajilKhoroj;
            feeDirkard=_feeDirkard;
            feekatrKard = _feekatrKard ;
            feeleave = _feeleave;
            feemission = _feemission ;
            feeAbsentAll = _feeAbsentAll ;
            feeAbsentEffdiffrentAll = _feeAbsentEffdiffrentAll ;
            feeAbsenteffIn = _feeAbsenteffIn ;
            feeAbsenteffOut = _feeAbsenteffOut ;
            feeRegularOvertime = _feeRegularOvertime ;
            feeWithoutefficencyOvertime = _feeWithoutefficencyOvertime ;
            feeNightTimeContentregular = _feeNightTimeContentregular ;
            feeNightTimeContentOvertime = _feeNightTimeContentOvertime ;
            feeinefficencyOvertime = _feeinefficencyOvertime ;
            feeoutefficencyOvertime = _feeoutefficencyOvertime ;
            feepermissionOverTime = _feepermissionOverTime ;
            feeHourlyPrice = _feeHourlyPrice ;
            // Assigned last but still independent of Sumleave; the constructor does not check
            // these leave parts against the leave total.
            SumleaveNorAbsent = _SumleaveNorAbsent;
            DirkardJarimehSumMin = _DirkardJarimehSumMin;
        }

        /// <summary>
        /// Leaves durations, DirkardJarimehSumMin and NobatKariCodeSet null, fees 0, NoShift false
        /// and Description null, which suits object-initializer syntax.
        /// </summary>
        public ClassBillDetailcycle()
        { }
    }
}
