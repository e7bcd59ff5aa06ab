/*
 * Property bag for one row keyed by Row and Coding, carrying title strings for several levels,
 * nullable decimal amounts and flags; it has no logic of its own.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class ClassTaraz
    {
        public Int32 Row { get; set; }
        public string GroupTitle { get; set; }
        public long Coding { get; set; }
        public string KolTitle { get; set; }
        public string MoienTitle { get; set; }
        public string Tafzili1Title { get; set; }
        public string Tafzili2title { get; set; }
        public string Tafzili3title { get; set; }
        public string title { get; set; }
        /// <summary>
        /// Several decimals have string partners, such as mab with mabString and BedehkarRemain
        /// with BedehkarRemainString; nothing here ties each pair together, so they can disagree
        /// unless whoever fills the object sets both.
        /// </summary>
        public Decimal? mab { get; set; }
        public string mabString { get; set; }
        public string sumMabString { get; set; }
        public string Showmab { get; set; }
        public Decimal? BedehkarCycle { get; set; }
        public Decimal? Bestankarcycle { get; set; }
        public Decimal? BedehkarRemain { get; set; }
        public string BedehkarRemainString { get; set; }
        public Decimal? BestankarRmain { get; set; }
        public string BestankarRmainString { get; set; }
        /// <summary>
        /// The fields ending in First repeat the cycle and remain amounts as a second,
        /// independently filled set.
        /// </summary>
        public Decimal? BedehkarCycleFirst { get; set; }
        public Decimal? BestankarcycleFirst { get; set; }
        public Decimal? BedehkarRemainFirst { get; set; }
        public Decimal? BestankarRmainFirst { get; set; }
        public Boolean is4Col { get; set; }
        public Decimal gardeshbed { get; set; }
        public Decimal gardesgBes { get; set; }
        public Boolean? StatusCorrect { get; set; }
        public Boolean? SumCoding { get; set; }
        public Boolean isSelect { get; set; }
    }

}
