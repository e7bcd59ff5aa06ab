namespace Report.Class
{
  using System;
  using System.Collections.Generic;

  using DataBase;

  /// <summary>
  /// The class calculatepersonim out.
  /// </summary>
  public class ClassCalculatepersonimOut
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Absent all.
    /// </summary>
    public TimeSpan? AbsentAll { get; set; }

    /// <summary>
    /// Gets or sets Absent eff diffrent all.
    /// </summary>
    public TimeSpan? AbsentEffdiffrentAll { get; set; }

    /// <summary>
    /// Gets or sets Absent eff diffrent nahar.
    /// </summary>
    public TimeSpan? AbsentEffdiffrentNahar { get; set; }

    /// <summary>
    /// Gets or sets Absenteff In.
    /// </summary>
    public TimeSpan? AbsenteffIn { get; set; }

    /// <summary>
    /// Gets or sets Absenteff Out.
    /// </summary>
    public TimeSpan? AbsenteffOut { get; set; }

    /// <summary>
    /// Gets or sets Day name ofweek.
    /// </summary>
    public string DayNameofweek { get; set; }

    /// <summary>
    /// Gets or sets Dirkard.
    /// </summary>
    public TimeSpan? Dirkard { get; set; }

    /// <summary>
    /// Gets or sets Holyday over time.
    /// </summary>
    public TimeSpan? HolydayOverTime { get; set; }

    /// <summary>
    /// Gets or sets In datetime.
    /// </summary>
    public DateTime? Indatetime { get; set; }

    /// <summary>
    /// Gets or sets In shiftdatetime.
    /// </summary>
    public DateTime? InShiftdatetime { get; set; }

    /// <summary>
    /// Gets or sets Inefficency overtime.
    /// </summary>
    public TimeSpan? inefficencyOvertime { get; set; }

    /// <summary>
    /// Gets or sets Leave.
    /// </summary>
    public TimeSpan? leave { get; set; }

    /// <summary>
    /// Gets or sets Leave bedone hoghog.
    /// </summary>
    public TimeSpan? leaveBedoneHoghog { get; set; }

    /// <summary>
    /// Gets or sets Leave estelaji.
    /// </summary>
    public TimeSpan? leaveEstelaji { get; set; }

    /// <summary>
    /// Gets or sets Leave nor absent.
    /// </summary>
    public TimeSpan? leaveNorAbsent { get; set; }

    /// <summary>
    /// Gets or sets Leave tashvighi.
    /// </summary>
    public TimeSpan? leaveTashvighi { get; set; }

    /// <summary>
    /// Gets or sets Mission.
    /// </summary>
    public TimeSpan? mission { get; set; }

    /// <summary>
    /// Gets or sets Out datetime.
    /// </summary>
    public DateTime? Outdatetime { get; set; }

    /// <summary>
    /// Gets or sets Out shiftdatetime.
    /// </summary>
    public DateTime? OutShiftdatetime { get; set; }

    /// <summary>
    /// Gets or sets Outefficency overtime.
    /// </summary>
    public TimeSpan? outefficencyOvertime { get; set; }

    /// <summary>
    /// Gets or sets Personal id.
    /// </summary>
    public int PERSONALID { get; set; }

    /// <summary>
    /// Gets or sets Permission over time.
    /// </summary>
    public TimeSpan? permissionOverTime { get; set; }

    /// <summary>
    /// Gets or sets Regular overtime.
    /// </summary>
    public TimeSpan? RegularOvertime { get; set; }

    /// <summary>
    /// Gets or sets Tajil khoroj.
    /// </summary>
    public TimeSpan? TajilKhoroj { get; set; }

    /// <summary>
    /// Gets or sets Without efficency overtime.
    /// </summary>
    public TimeSpan? WithoutefficencyOvertime { get; set; }

    /// <summary>
    /// Gets or sets no shift.
    /// </summary>
    public bool NoShift { get; set; }

    /// <summary>
    /// Gets or sets night time content regular.
    /// </summary>
    public TimeSpan? NightTimeContentregular { get; set; }

    /// <summary>
    /// Gets or sets night time content overtime.
    /// </summary>
    public TimeSpan? NightTimeContentOvertime { get; set; }

    /// <summary>
    /// Gets or sets katr kard.
    /// </summary>
    public TimeSpan? katrKard { get; set; }

    /// <summary>
    /// Gets or sets nobat kari code.
    /// </summary>
    public int NobatKariCode { get; set; }

    /// <summary>
    /// Gets or sets description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets description day.
    /// </summary>
    public string DescriptionDay { get; set; }

    /// <summary>
    /// Gets sum leave.
    /// </summary>
    public TimeSpan? SumLeave
    {
      // Total leave is defined only when both parts are known.
      get
      {
        TimeSpan? value1 = leaveNorAbsent;
        TimeSpan? value2 = leaveBedoneHoghog;
        TimeSpan? result = null;
        // If either leaveNorAbsent or leaveBedoneHoghog is null, the sum is null, not a partial
        // total. For example, 2h and 1h30m give 3h30m, while 2h and null give null.
        if (value1.HasValue && value2.HasValue)
        {
          result = value1.GetValueOrDefault() + value2.GetValueOrDefault();
          return result;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets or sets Month saber.
    /// </summary>
    public int Month_saber { get; set; }

    /// <summary>
    /// Gets or sets datetime day.
    /// </summary>
    public DateTime? datetimeDay { get; set; }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// The class calculatepersonim out.
    /// </summary>
    /// <param name="_DayNameofweek">
    /// The _ day nameofweek.
    /// </param>
    /// <param name="_datetimeDay">
    /// The _datetime day.
    /// </param>
    /// <param name="_Indatetime">
    /// The _ indatetime.
    /// </param>
    /// <param name="_Outdatetime">
    /// The _ outdatetime.
    /// </param>
    /// <param name="_InShiftdatetime">
    /// The _ in shiftdatetime.
    /// </param>
    /// <param name="_OutShiftdatetime">
    /// The _ out shiftdatetime.
    /// </param>
    /// <param name="_PERSONALID">
    /// The _ personalid.
    /// </param>
    /// <param name="_NoShift">
    /// The _ no shift.
    /// </param>
    /// <param name="_HolydayOverTime">
    /// The _ holyday over time.
    /// </param>
    /// <param name="_AbsentAll">
    /// The _ absent all.
    /// </param>
    /// <param name="_Dirkard">
    /// The _ dirkard.
    /// </param>
    /// <param name="_TajilKhoroj">
    /// The _ tajil khoroj.
    /// </param>
    /// <param name="_katrKard">
    /// The _ katr kard.
    /// </param>
    /// <param name="_leaveTashvighi">
    /// The _ leave tashvighi.
    /// </param>
    /// <param name="_leave">
    /// The _ leave.
    /// </param>
    /// <param name="_leaveEstelaji">
    /// The _ leave estelaji.
    /// </param>
    /// <param name="_leaveBedoneHoghog">
    /// The _ leave bedone hoghog.
    /// </param>
    /// <param name="_leaveNorAbsent">
    /// The _ leave nor absent.
    /// </param>
    /// <param name="_mission">
    /// The _mission.
    /// </param>
    /// <param name="_permissionOverTime">
    /// The _permission over time.
    /// </param>
    /// <param name="_RegularOvertime">
    /// The _ regular overtime.
    /// </param>
    /// <param name="_inefficencyOvertime">
    /// The _ inefficency overtime.
    /// </param>
    /// <param name="_outefficencyOvertime">
    /// The _ outefficency overtime.
    /// </param>
    /// <param name="_WithoutefficencyOvertime">
    /// The _ withoutefficency overtime.
    /// </param>
    /// <param name="_NightTimeContentregular">
    /// The _ night time contentregular.
    /// </param>
    /// <param name="_NightTimeContentOvertime">
    /// The _ night time content overtime.
    /// </param>
    /// <param name="_Description">
    /// The _description.
    /// </param>
    /// <param name="_AbsenteffIn">
    /// The _ absenteff in.
    /// </param>
    /// <param name="_AbsenteffOut">
    /// The _ absenteff out.
    /// </param>
    /// <param name="_AbsentEffdiffrentAll">
    /// The _ absent effdiffrent all.
    /// </param>
    /// <param name="_AbsentEffdiffrentNahar">
    /// The _ absent effdiffrent nahar.
    /// </param>
    /// <param name="_NobatKariCode">
    /// The _ nobat kari code.
    /// </param>
    /// <param name="_DescriptionDay">
    /// The _ description day.
    /// </param>
    public ClassCalculatepersonimOut(
      string _DayNameofweek, 
      DateTime? _datetimeDay, 
      DateTime? _Indatetime, 
      DateTime? _Outdatetime, 
      DateTime? _InShiftdatetime, 
      DateTime? _OutShiftdatetime, 
      int _PERSONALID, 
      bool _NoShift, 
      TimeSpan? _HolydayOverTime, 
      TimeSpan? _AbsentAll, 
      TimeSpan? _Dirkard, 
      TimeSpan? _TajilKhoroj, 
      TimeSpan? _katrKard, 
      TimeSpan? _leaveTashvighi, 
      TimeSpan? _leave, 
      TimeSpan? _leaveEstelaji, 
      TimeSpan? _leaveBedoneHoghog, 
      TimeSpan? _leaveNorAbsent, 
      TimeSpan? _mission, 
      TimeSpan? _permissionOverTime, 
      TimeSpan? _RegularOvertime, 
      TimeSpan? _inefficencyOvertime, 
      TimeSpan? _outefficencyOvertime, 
      TimeSpan? _WithoutefficencyOvertime, 
      TimeSpan? _NightTimeContentregular, 
      TimeSpan? _NightTimeContentOvertime, 
      string _Description, 
      TimeSpan? _AbsenteffIn, 
      TimeSpan? _AbsenteffOut, 
      TimeSpan? _AbsentEffdiffrentAll, 
      TimeSpan? _AbsentEffdiffrentNahar, 
      int _NobatKariCode, 
      string _DescriptionDay, 
      int _Month_saber=0)
    {
      // Month_saber defaults to 0 when the caller omits it.
      Month_saber = _Month_saber;
      DayNameofweek = _DayNameofweek;
      datetimeDay = _datetimeDay;
      PERSONALID = _PERSONALID;
      Indatetime = _Indatetime;
      Outdatetime = _Outdatetime;
      InShiftdatetime = _InShiftdatetime;
      OutShiftdatetime = _OutShiftdatetime;
      NoShift = _NoShift;
      RegularOvertime = _RegularOvertime;
      HolydayOverTime = _HolydayOverTime;
      AbsentAll = _AbsentAll;
      Dirkard = _Dirkard;
      TajilKhoroj = _TajilKhoroj;
      katrKard = _katrKard;
      leaveTashvighi = _leaveTashvighi;
      leave = _leave;
      mission = _mission;
      permissionOverTime = _permissionOverTime;
      inefficencyOvertime = _inefficencyOvertime;
      outefficencyOvertime = _outefficencyOvertime;
      WithoutefficencyOvertime = _WithoutefficencyOvertime;
      NightTimeContentregular = _NightTimeContentregular;
      NightTimeContentOvertime = _NightTimeContentOvertime;
      Description = _Description;
      // Mission time is taken off the entry absence, because time spent on a mission is not
      // counted as absence. If either value is null, the result is null by lifted arithmetic. For
      // example, an entry absence of 1h with a mission of 1h30m gives -30m, which the next line
      // raises to zero.
      AbsenteffIn = _AbsenteffIn - _mission;
      // Comparisons with a null TimeSpan? are false, so a null AbsenteffIn stays null here.
      if (AbsenteffIn < new TimeSpan(0, 0, 0)) AbsenteffIn = new TimeSpan(0, 0, 0);

      AbsentEffdiffrentAll = _AbsentEffdiffrentAll;
      // Only negative values are clamped to zero. A null value is left as null.
      if (AbsentEffdiffrentAll < new TimeSpan(0, 0, 0)) AbsentEffdiffrentAll = new TimeSpan(0, 0, 0);

      // AbsentAll is raised so it is never smaller than the entry absence that remains after the
      // mission is subtracted. For example, AbsentAll of 20m with AbsenteffIn of 45m becomes 45m.
      // If either value is null, nothing changes.
      if (AbsentAll < AbsenteffIn) AbsentAll = AbsenteffIn;

      // This step runs after the raise above, so a negative AbsentAll paired with a null
      // AbsenteffIn still ends at zero.
      if (AbsentAll < new TimeSpan(0, 0, 0)) AbsentAll = new TimeSpan(0, 0, 0);


      // These assignments come after the clamping because none of these fields is read by it.
      AbsenteffOut = _AbsenteffOut;
      leaveNorAbsent = _leaveNorAbsent;
      AbsentEffdiffrentNahar = _AbsentEffdiffrentNahar;
      NobatKariCode = _NobatKariCode;
      leaveEstelaji = _leaveEstelaji;
      leaveBedoneHoghog = _leaveBedoneHoghog;
      // An empty DescriptionDay falls back to Description. A null DescriptionDay is not equal to
      // "" and is kept as null.
      DescriptionDay = _DescriptionDay == "" ? _Description : _DescriptionDay;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ClassCalculatepersonimOut"/> class.
    /// </summary>
    public ClassCalculatepersonimOut()
    {
    }

    #endregion
  }
}
