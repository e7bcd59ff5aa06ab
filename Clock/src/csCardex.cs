/*
 * Holds one row of values, with nullable amounts and dates, three WPF Visibility flags and a list
 * of child rows of the same type, so rows can nest as a tree. The parameterized constructor fills
 * only some properties and leaves the rest at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Clock
{
    public class csCardex
    {
        public int row { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> Date { get; set; }
        public Nullable<decimal> Count { get; set; }
        public Nullable<decimal> Bedehkar { get; set; }
        public Nullable<decimal> Bestankar { get; set; }
        public Nullable<decimal> Total { get; set; }
        public Nullable<decimal> Remain { get; set; }
        public Nullable<int> Refer { get; set; }
        public string RefertTitle { get; set; }
        public int NumberID { get; set; }
        public Nullable<decimal> fee { get; set; }
        public Nullable<double> DiscountPer { get; set; }
        public Nullable<decimal> DiscountAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public String desc { get; set; }
        public Nullable<decimal> Number { get; set; }
        /// <summary>
        /// Unless set, each Visibility property holds Visible, the enum's zero value.
        /// </summary>
        public Visibility chVisible { get; set; }
        public Visibility DiscountVisible { get; set; }
        public Visibility FactorVisible { get; set; }
        /// <summary>
        /// This is null unless assigned. The constructor stores the caller's list reference, so
        /// later changes to that list show here.
        /// </summary>
        public List<csCardex> Children { get; set; }
        public csCardex()
        {

        }
        /// <summary>
        /// _Remain is non-nullable, so rows built here always have a Remain value. The row, fee,
        /// discount, Total and visibility properties stay unset.
        /// </summary>
        public csCardex(String _Desc, Nullable<DateTime> _Date, Nullable<decimal> _Count, Nullable<decimal> _Bedehkar, Nullable<decimal> _Bestankar, decimal _Remain, Nullable<int> _Refer, String _ReferTitle, int _Number,List<csCardex> _children)
        {
            this.Description = _Desc;
            this.Date = _Date;
            this.Count = _Count;
            this.Bedehkar = _Bedehkar;
            this.Bestankar = _Bestankar;
            this.Remain = _Remain;
            this.Refer = _Refer;
            this.RefertTitle = _ReferTitle;   
            this.NumberID = _Number;
            this.Children = _children;
        }
    }
}
