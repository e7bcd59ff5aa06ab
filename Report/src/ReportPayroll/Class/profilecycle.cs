/*
 * Plain data holder of fifteen string fields and four nullable times. It is filled either by the
 * nineteen-argument constructor, which copies each argument to the property with the same number,
 * or by the empty constructor followed by setters.
 */
using System;

namespace ReportPayroll.Class
{
    public class profilecycle
    {
        public string string1 { get; set; }
        public string string2 { get; set; }
        public string string3 { get; set; }
        public string string4 { get; set; }
        public string string5 { get; set; }
        public string string6 { get; set; }
        public string string7 { get; set; }
        public string string8 { get; set; }
        public string string9 { get; set; }
        public string string10 { get; set; }
        public string string11 { get; set; }
        public string string12 { get; set; }
        public string string13 { get; set; }
        public string string14 { get; set; }
        public string string15 { get; set; }
        /// <summary>
        /// Nullable, so an unset time stays null instead of TimeSpan.Zero, which lets a consumer
        /// tell a missing time from midnight.
        /// </summary>
        public TimeSpan? Time1 { get; set; }
        public TimeSpan? Time2{ get; set; }
        public TimeSpan? Time3{ get; set; }
        public TimeSpan? Time4 { get; set; }

        /// <summary>
        /// Arguments are positional: the fifteen strings first, then the four times. Swapping two
        /// arguments of the same type still compiles and puts the values in the wrong fields.
        /// </summary>
        public profilecycle(string _string1, string _string2, string _string3, string _string4, string _string5, string _string6,
            string _string7, string _string8, string _string9, string _string10,string _string11,string _string12,string _string13,string _string14,string _string15,
            TimeSpan? _Time1, TimeSpan? _Time2, TimeSpan? _Time3, TimeSpan? _Time4
            )
        {
            string1 = _string1;
            string2 = _string2;
            string3 = _string3;
            string4 = _string4;
            string5 = _string5;
            string6 = _string6;
            string7 = _string7;
            string8 = _string8;
            string9 = _string9;
            string10 = _string10;
            string11 = _string11;
            string12 = _string12;
            string13 = _string13;
            string14 = _string14;
            string15 = _string15;
            Time1 = _Time1;
            Time2 = _Time2;
            Time3 = _Time3;
            Time4 = _Time4;
        }
        /// <summary>
        /// Leaves every string and time null.
        /// </summary>
        public profilecycle() { }
    }
}
