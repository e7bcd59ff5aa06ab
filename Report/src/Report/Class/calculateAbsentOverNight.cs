/*
 * Tallies, for one person and one day, how far two clocked work periods fall short of or go past
 * the person's private weekly shift schedule. The night threshold comes first, from the person's
 * private legal-status row, or from the first public row when the person has none. Then the first
 * private shift row for the person is read, and the day of week of _dateTime picks which pair of
 * in/out columns applies. The differences are added into the instance's Overtime, Absent and
 * NightTime fields, which are never reset, so repeated calls on one instance build running totals.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.Class
{
    /// <summary>
    /// Each instance holds its own totals. The TimeSpan fields start at zero and only ever receive
    /// zero or positive amounts, because every difference is guarded by a comparison that keeps it
    /// from going negative.
    /// </summary>
    class calculateAbsentOverNight
    {
        /// <summary>
        /// Sum of first-period overtime: time spent after the scheduled out plus time before the
        /// scheduled in.
        /// </summary>
        TimeSpan Overtime1;
        /// <summary>
        /// Sum of second-period overtime, counted only for arriving before the scheduled in, and
        /// only when neither the early-leave branch nor the night branch applied.
        /// </summary>
        TimeSpan Overtime2;
        /// <summary>
        /// Sum of first-period shortfall: early leaving plus late arriving.
        /// </summary>
        TimeSpan Absent1;
        /// <summary>
        /// Sum of second-period shortfall, from early leaving, or from late arriving when no
        /// earlier branch applied.
        /// </summary>
        TimeSpan Absent2;
        /// <summary>
        /// Time worked in the second period past the threshold FriedayRegularTime2, added only when
        /// the end time passes that threshold.
        /// </summary>
        TimeSpan NightTime;
        /// <summary>
        /// The two start/end pairs are times of day for the two periods worked on _dateTime, and
        /// only the day of week of _dateTime is used. Nothing is returned; the results land in the
        /// fields. If the person has no shift row, no field changes.
        /// </summary>
        public void CalculateAbOvNightShift(int _personalID,DateTime _dateTime,TimeSpan _StartTime1, TimeSpan _EndTime1, TimeSpan _StartTime2, TimeSpan _EndTime2)
        {
            // This is the night threshold for this call, and despite its name it is applied on all
            // seven days. A value of zero turns the night branch off, because that branch requires
            // a value above zero.
            TimeSpan FriedayRegularTime2 ;
            // These are the private legal-status rows for this person. When there are several,
            // only the first is used.
            var LiLegalPump = ClassDataBaseAsan7.asan_dbAsan7.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == _personalID).ToList();
                        // All public legal-status rows are loaded on every call. The first of them
                        // is the fallback when the person has no private row.
                        var legPump = ClassDataBaseAsan7.asan_dbAsan7.PayRollLegalStatusPublics.ToList();
                        // With no private row, the public row decides. If the public table is also
                        // empty, First() throws InvalidOperationException.
                        if (LiLegalPump.Count == 0)
                        {
                            // A null public value leaves the threshold at zero, which disables
                            // night time.
                            if (legPump.First().LEGALSTATUSPUBLIC_NAOVERTIME != null)
                            {
                                // The stored value is turned to text and parsed back, so its text
                                // must be a form TimeSpan.Parse accepts, such as 22:00:00.
                                // Otherwise Parse throws FormatException.
                                FriedayRegularTime2 = TimeSpan.Parse(legPump.First().LEGALSTATUSPUBLIC_NAOVERTIME.Value.ToString());
                            }
                            else
                            { FriedayRegularTime2 = new TimeSpan(0, 0, 0); }
                           
                        }
                        else
                        {
                            // A private row takes priority over the public one, even when the
                            // private row's own value is null.
                            if (LiLegalPump.First().LEGALSTATUSPRIVATE_NAOVERTIME != null)
                            {
                                FriedayRegularTime2 = TimeSpan.Parse(LiLegalPump.First().LEGALSTATUSPRIVATE_NAOVERTIME.Value.ToString());
                            }
                            else
                            {
                                // A null private value gives a zero threshold and so no night
                                // time, whatever the public row holds.
                                FriedayRegularTime2 = new TimeSpan(0, 0, 0);
                            }

                        }

                        // This is the person's private weekly schedule. Each day has two in/out
                        // column pairs, numbered 1 and 2 for the two periods.
                        var SetShift = ClassDataBaseAsan7.asan_dbAsan7.PayRollSetShiftPrivates.Where(p => p.PERSONALID == _personalID);
                        // Without a schedule row nothing is compared, so the totals stay as they
                        // were.
                        if (SetShift.Count() != 0)
                        {
                            // Only the first matching row is read; further rows for the same
                            // person are ignored.
                            AccountingDataContext.PayRollSetShiftPrivate setShift = SetShift.First();

                            // Exactly one of the seven day blocks below runs. Each does the same
                            // work on that day's columns, so a change to one day's rules must be
                            // repeated in the other six.
                            if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                            {
                                // A day's first period is compared only when its in time is set.
                                // Its out time must then be set too: a null out makes the
                                // comparison false, and .Value then throws
                                // InvalidOperationException.
                                if (setShift.SETSHIFTPRIVATE_INSAT1 != null)
                                {
                                    // End and start are judged separately, so one day can add to
                                    // both totals. Example: with a schedule of 08:00–12:00 and
                                    // work from 08:10–12:30, the later end adds 0:30 to Overtime1
                                    // and the later start adds 0:10 to Absent1. Leaving exactly on
                                    // time adds zero overtime.
                                    if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTSAT1)
                                        Absent1 += (setShift.SETSHIFTPRIVATE_OUTSAT1.Value - _EndTime1);
                                    else
                                    {
                                        Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTSAT1.Value);
                                    }

                                    // Arriving early counts as overtime: starting at 07:45 against
                                    // an 08:00 in time adds 0:15 to Overtime1. Arriving exactly on
                                    // time adds zero to Absent1.
                                    if (_StartTime1 < setShift.SETSHIFTPRIVATE_INSAT1)
                                    {
                                        Overtime1 += (setShift.SETSHIFTPRIVATE_INSAT1.Value - _StartTime1);
                                    }
                                    else
                                    {
                                        Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INSAT1.Value);
                                    }

                                }
                                // The second period uses one else-if chain, so each call records
                                // only one of early leave, night time, early arrival or late
                                // arrival. Leaving after the scheduled out adds no overtime by
                                // itself.
                                if (setShift.SETSHIFTPRIVATE_INSAT2 != null)
                                {
                                    // Early leave wins over every other case, and a late start on
                                    // the same day is not counted. Example: with a schedule of
                                    // 14:00–20:00 and work from 14:20–19:00, only Absent2 += 1:00
                                    // is recorded.
                                    if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTSAT2)
                                        Absent2 += (setShift.SETSHIFTPRIVATE_OUTSAT2.Value - _EndTime2);
                                    else if (FriedayRegularTime2 > new TimeSpan(0,0,0) && FriedayRegularTime2 < _EndTime2)
                                    {
                                        // This branch is reached only when the end is not before
                                        // the scheduled out. Example: with a threshold of 22:00, a
                                        // schedule of 14:00–20:00 and work from 14:00–23:30,
                                        // NightTime += 1:30 and the start time is not compared.
                                        // Ending at or before 22:00 falls through to the start
                                        // checks.
                                        NightTime += _EndTime2 - FriedayRegularTime2;
                                    }
                                    else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INSAT2)
                                    {
                                        // This branch is reached when the period ended on or after
                                        // its scheduled out but not past the night threshold.
                                        // Example: with a schedule of 14:00–20:00, work from
                                        // 13:30–20:00 and a threshold of 22:00, Overtime2 += 0:30.
                                        Overtime2 += (setShift.SETSHIFTPRIVATE_INSAT2.Value - _StartTime2);
                                    }
                                    else
                                    {
                                        // The start is on or after the scheduled in here; starting
                                        // exactly on time adds zero.
                                        Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INSAT2.Value);
                                    }

                                }
                            }
                            else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    // Sunday follows the same first-period rules as Saturday,
                                    // using the SUN columns.
                                    if (setShift.SETSHIFTPRIVATE_INSUN1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTSUN1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTSUN1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTSUN1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INSUN1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INSUN1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INSUN1.Value);
                                        }

                                    }
                                    // Sunday's second period uses the same single-match chain:
                                    // early leave, then night time, then early arrival, then late
                                    // arrival.
                                    if (setShift.SETSHIFTPRIVATE_INSUN2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTSUN2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTSUN2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0,0,0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INSUN2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INSUN2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INSUN2.Value);
                                        }

                                    }

                                }
                                else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                                {
                                    // Monday applies the Saturday rules to the MON columns.
                                    if (setShift.SETSHIFTPRIVATE_INMON1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTMON1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTMON1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTMON1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INMON1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INMON1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INMON1.Value);
                                        }

                                    }
                                    // Monday's second period records only one of its four outcomes
                                    // per call.
                                    if (setShift.SETSHIFTPRIVATE_INMON2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTMON2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTMON2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0,0,0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INMON2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INMON2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INMON2.Value);
                                        }

                                    }

                                }
                                else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                                {
                                    // Tuesday applies the Saturday rules to the TUE columns.
                                    if (setShift.SETSHIFTPRIVATE_INTUE1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTTUE1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTTUE1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTTUE1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INTUE1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INTUE1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INTUE1.Value);
                                        }

                                    }
                                    if (setShift.SETSHIFTPRIVATE_INTUE2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTTUE2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTTUE2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0,0,0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INTUE2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INTUE2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INTUE2.Value);
                                        }

                                    }

                                }
                                else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                                {
                                    // Wednesday applies the Saturday rules to the WEN columns.
                                    if (setShift.SETSHIFTPRIVATE_INWEN1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTWEN1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTWEN1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTWEN1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INWEN1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INWEN1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INWEN1.Value);
                                        }

                                    }
                                    if (setShift.SETSHIFTPRIVATE_INWEN2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTWEN2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTWEN2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0, 0, 0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INWEN2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INWEN2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INWEN2.Value);
                                        }

                                    }

                                }
                                else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                                {
                                    // Thursday applies the Saturday rules to the THUR columns.
                                    if (setShift.SETSHIFTPRIVATE_INTHUR1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTTHUR1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTTHUR1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTTHUR1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INTHUR1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INTHUR1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INTHUR1.Value);
                                        }

                                    }
                                    if (setShift.SETSHIFTPRIVATE_INTHUR2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTTHUR2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTTHUR2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0, 0, 0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INTHUR2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INTHUR2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INTHUR2.Value);
                                        }

                                    }

                                }
                                else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                                {
                                    // Friday follows the same rules, and its night threshold is
                                    // the same value used on the other days.
                                    if (setShift.SETSHIFTPRIVATE_INFRI1 != null)
                                    {
                                        if (_EndTime1 < setShift.SETSHIFTPRIVATE_OUTFRI1)
                                            Absent1 += (setShift.SETSHIFTPRIVATE_OUTFRI1.Value - _EndTime1);
                                        else
                                        {
                                            Overtime1 += (_EndTime1 - setShift.SETSHIFTPRIVATE_OUTFRI1.Value);
                                        }

                                        if (_StartTime1 < setShift.SETSHIFTPRIVATE_INFRI1)
                                        {
                                            Overtime1 += (setShift.SETSHIFTPRIVATE_INFRI1.Value - _StartTime1);
                                        }
                                        else
                                        {
                                            Absent1 += (_StartTime1 - setShift.SETSHIFTPRIVATE_INFRI1.Value);
                                        }

                                    }
                                    // Friday's second period uses the same chain as Saturday's:
                                    // the first match among early leave, night time, early arrival
                                    // and late arrival is recorded.
                                    if (setShift.SETSHIFTPRIVATE_INFRI2 != null)
                                    {
                                        if (_EndTime2 < setShift.SETSHIFTPRIVATE_OUTFRI2)
                                            Absent2 += (setShift.SETSHIFTPRIVATE_OUTFRI2.Value - _EndTime2);
                                        else if (FriedayRegularTime2 > new TimeSpan(0, 0, 0) && FriedayRegularTime2 < _EndTime2)
                                        {
                                            NightTime += _EndTime2 - FriedayRegularTime2;
                                        }
                                        else if (_StartTime2 < setShift.SETSHIFTPRIVATE_INFRI2)
                                        {
                                            Overtime2 += (setShift.SETSHIFTPRIVATE_INFRI2.Value - _StartTime2);
                                        }
                                        else
                                        {
                                            Absent2 += (_StartTime2 - setShift.SETSHIFTPRIVATE_INFRI2.Value);
                                        }

                                    }
                                }
                        }
        }

        /// <summary>
        /// A converter object created with each instance of this class.
        /// </summary>
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();

        /// <summary>
        /// This list starts empty for each instance. Because it is a public field, code outside the
        /// class can fill it or replace it.
        /// </summary>
        public List<PersonalTableNew> PersonalTableNewReport = new List<PersonalTableNew>();
    }
}
