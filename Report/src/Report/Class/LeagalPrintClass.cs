/*
 * Holds the figures of one dated record as plain settable properties: an int id, four strings, a
 * DateTime, many Double amounts, six TimeSpan values and five nullable doubles. An object is
 * created either empty, through the parameterless constructor, or filled through the long
 * constructor, which copies its arguments into the properties of the same names. No property is
 * computed or checked, so whatever the caller passes, including negative or NaN doubles, is stored
 * as given.
 */
using System;

namespace Report.Class
{
    public class LeagalPrintClass
    {
        public int PERSONALID { get; set; }
        public String Npersonal { get; set; }
        public String Namep { get; set; }
        public String Familyp { get; set; }
        public String job { get; set; }
        public DateTime dateLeg { get; set; }
        public Double LEGAL_BRWORKRS { get; set; }
        public Double LEGAL_NAOVERTIME { get; set; }
        public Double LEGAL_FAOVERTIME { get; set; }
        public Double LEGAL_ANWORK { get; set; }
        public Double LEGAL_AMISSION { get; set; }
        public Double LEGAL_ATDEDUCTED { get; set; }
        public Double LEGAL_APLEAVE { get; set; }
        public Double LEGAL_MEXTRA { get; set; }
        public Double LEGAL_MEABSENTEEISM { get; set; }
        public Double LEGAL_MREWARD { get; set; }
        public Double LEGAL_MFEE { get; set; }
        /// <summary>
        /// Stored as a TimeSpan, not a Double, and the constructor takes it as a TimeSpan too, so
        /// callers must convert before passing it.
        /// </summary>
        public TimeSpan LEGAL_NSWHOURS { get; set; }
        public TimeSpan LEGAL_NEWHOURS { get; set; }
        public Double LEGAL_AHOUSING { get; set; }
        public Double LEGAL_AFOOD { get; set; }
        public TimeSpan LEGAL_TBTHURSDAY { get; set; }
        public TimeSpan LEGAL_TETHURSDAY { get; set; }
        public Double LEGAL_ALUNCH { get; set; }
        public Double LEGAL_CRAMOUNT { get; set; }
        public Double LEGAL_FAMILYFAVORATES { get; set; }
        public Double LEGAL_ADRINSURANCE { get; set; }
        public Double LEGAL_MLOAN { get; set; }
        public Double LEGAL_AHPMOUNTH { get; set; }
        public Double LEGAL_YEARS_DAY { get; set; }
        public Double LEGAL_FESTIVE_DAY { get; set; }
        public Double LEGAL_YEARS { get; set; }
        public Double LEGAL_AGIFT { get; set; }
        public TimeSpan LEGAL_STNSHIFT { get; set; }
        public TimeSpan LEGAL_ETNSHIFT { get; set; }
        public Double LEGAL_ASHIFT { get; set; }
        public Double LEGAL_EFFICIENCY { get; set; }
        public Double LEGAL_PERSUASIVE { get; set; }
        public Double LEGAL_MADVANCE { get; set; }
        public Double LEGAL_BON { get; set; }
        public Double LEGAL_TRANSPORTATION { get; set; }
        public Double LEGAL_ABSENTPERCENT { get; set; }
        public Double LEGAL_OTHERS { get; set; }
        
        /// <summary>
        /// These five are nullable, unlike the other numbers, so an unset value stays null rather
        /// than 0. Neither constructor sets them, so they have to be assigned after construction.
        /// </summary>
        public Double? LEGAL_ABSENTValue { get; set; }
        public Double? LEGAL_AOVERTIMEValue { get; set; }

        public double? LEGAL_FAOVERTIMEVALUE { get; set; }
        public double? LEGAL_SanavatDaily { get; set; }
        public double? LEGAL_DailyFee { get; set; }

        
        /// <summary>
        /// Leaves the strings null, the numbers and TimeSpans zero and dateLeg at DateTime's
        /// default, for code that fills the object one property at a time.
        /// </summary>
        public LeagalPrintClass()
        {}
        /// <summary>
        /// Arguments go by position. Because long runs of adjacent Double and TimeSpan parameters
        /// share a type, two swapped values still compile and land in the wrong properties, so call
        /// sites must follow this exact order.
        /// </summary>
        public LeagalPrintClass(int _PERSONALID, String _Npersonal, String _Namep, String _Familyp, String _job,
            DateTime _dateLeg,
            Double _LEGAL_BRWORKRS,
Double _LEGAL_NAOVERTIME,
Double _LEGAL_FAOVERTIME,
Double _LEGAL_ANWORK,
Double _LEGAL_AMISSION,
Double _LEGAL_ATDEDUCTED,
Double _LEGAL_APLEAVE,
Double _LEGAL_MEXTRA,
Double _LEGAL_MEABSENTEEISM,
Double _LEGAL_MREWARD,
Double _LEGAL_MFEE,
TimeSpan _LEGAL_NSWHOURS,
TimeSpan _LEGAL_NEWHOURS,
Double _LEGAL_AHOUSING,
Double _LEGAL_AFOOD,
TimeSpan _LEGAL_TBTHURSDAY,
TimeSpan _LEGAL_TETHURSDAY,
Double _LEGAL_ALUNCH,
Double _LEGAL_CRAMOUNT,
Double _LEGAL_FAMILYFAVORATES,
Double _LEGAL_ADRINSURANCE,
Double _LEGAL_MLOAN,
Double _LEGAL_AHPMOUNTH,
Double _LEGAL_YEARS_DAY,
Double _LEGAL_FESTIVE_DAY,
Double _LEGAL_YEARS,
Double _LEGAL_AGIFT,
TimeSpan _LEGAL_STNSHIFT,
TimeSpan _LEGAL_ETNSHIFT,
Double _LEGAL_ASHIFT,
Double _LEGAL_EFFICIENCY,
Double _LEGAL_PERSUASIVE,
Double _LEGAL_MADVANCE,
Double _LEGAL_BON,
Double _LEGAL_TRANSPORTATION,
Double _LEGAL_ABSENTPERCENT,
Double _LEGAL_OTHERS)
        {
            
            // Each line copies one parameter into the property of the same name, in declaration
            // order. A property added to the class needs its own parameter and line here, or
            // objects built this way leave it at its default.
            this.PERSONALID = _PERSONALID;  
            this.Npersonal =_Npersonal;  
            this.Npersonal=_Npersonal;  
            this.Namep=_Namep;  
            this.Familyp=_Familyp;  
            this.job=_job;  
            this.dateLeg=_dateLeg;
            this.LEGAL_BRWORKRS=_LEGAL_BRWORKRS;
            this.LEGAL_NAOVERTIME=_LEGAL_NAOVERTIME;
            this.LEGAL_FAOVERTIME=_LEGAL_FAOVERTIME;
            this.LEGAL_ANWORK=_LEGAL_ANWORK;
            this.LEGAL_AMISSION=_LEGAL_AMISSION;
            this.LEGAL_ATDEDUCTED=_LEGAL_ATDEDUCTED;
            this.LEGAL_APLEAVE=_LEGAL_APLEAVE;
            this.LEGAL_MEXTRA=_LEGAL_MEXTRA;
            this.LEGAL_MEABSENTEEISM=_LEGAL_MEABSENTEEISM;
            this.LEGAL_MREWARD=_LEGAL_MREWARD;
            this.LEGAL_MFEE=_LEGAL_MFEE;
            this.LEGAL_NSWHOURS=_LEGAL_NSWHOURS;
            this.LEGAL_NEWHOURS=_LEGAL_NEWHOURS;
            this.LEGAL_AHOUSING=_LEGAL_AHOUSING;
            this.LEGAL_AFOOD=_LEGAL_AFOOD;
            this.LEGAL_TBTHURSDAY=_LEGAL_TBTHURSDAY;
            this.LEGAL_TETHURSDAY=_LEGAL_TETHURSDAY;
            this.LEGAL_ALUNCH=_LEGAL_ALUNCH;
            this.LEGAL_CRAMOUNT=_LEGAL_CRAMOUNT;
            this.LEGAL_FAMILYFAVORATES=_LEGAL_FAMILYFAVORATES;
            this.LEGAL_ADRINSURANCE=_LEGAL_ADRINSURANCE;
            this.LEGAL_MLOAN=_LEGAL_MLOAN;
            this.LEGAL_AHPMOUNTH=_LEGAL_AHPMOUNTH;
            this.LEGAL_YEARS_DAY=_LEGAL_YEARS_DAY;
            this.LEGAL_FESTIVE_DAY=_LEGAL_FESTIVE_DAY;
            this.LEGAL_YEARS=_LEGAL_YEARS;
            this.LEGAL_AGIFT=_LEGAL_AGIFT;
            this.LEGAL_STNSHIFT=_LEGAL_STNSHIFT;
            this.LEGAL_ETNSHIFT=_LEGAL_ETNSHIFT;
            this.LEGAL_ASHIFT=_LEGAL_ASHIFT;
            this.LEGAL_EFFICIENCY=_LEGAL_EFFICIENCY;
            this.LEGAL_PERSUASIVE=_LEGAL_PERSUASIVE;
            this.LEGAL_MADVANCE=_LEGAL_MADVANCE;
            this.LEGAL_BON=_LEGAL_BON;
            this.LEGAL_TRANSPORTATION=_LEGAL_TRANSPORTATION;
            this.LEGAL_ABSENTPERCENT=_LEGAL_ABSENTPERCENT;
            this.LEGAL_OTHERS=_LEGAL_OTHERS;
        }
    }
}
