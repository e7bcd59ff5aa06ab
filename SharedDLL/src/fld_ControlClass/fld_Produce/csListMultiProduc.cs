/*
 * Describes one item by a code, parent and child code lists, content text, a left/top position, a
 * title, a description and a timestamp, and it carries any object in obj. Parentlist and Childlist
 * each wrap a single int code, so every link is one list entry.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csListMultiProduc
    {
        public int row { get; set; }
        public object obj { get; set; }
        public int? CodeItem { get; set; }
        public List<Parentlist> ParantCodeItem { get; set; }
        public List<Childlist> ChildCodeItem { get; set; }
        public string ContentOfItem { get; set; }
        public double leftp { get; set; }
        public double topp { get; set; }
        public string Titlemul { get; set; }
        public string Descripion { get; set; }
        public DateTime? datetimes { get; set; }
        /// <summary>
        /// Assigns each argument to its property even though _ContentOfItem comes before
        /// _ChildCodeItem in the argument order. The lists are stored by reference, so the item and
        /// the caller share the same list objects.
        /// </summary>
        public csListMultiProduc(int _row, object _obj, int? _CodeItem, List<Parentlist> _ParantCodeItem, string _ContentOfItem, List<Childlist> _ChildCodeItem, double _leftp, double _topp, string _Titlemul, string _Descripion, DateTime? _datetimes)
        {
            this.row = _row;
            this.obj = _obj;
            this.CodeItem = _CodeItem;
            this.ParantCodeItem = _ParantCodeItem;
            this.ChildCodeItem = _ChildCodeItem;
            this.topp = _topp;
            this.Titlemul = _Titlemul;
            this.leftp = _leftp;
            this.ContentOfItem = _ContentOfItem;
            this.Descripion = _Descripion;
            this.datetimes = _datetimes;
        }
        /// <summary>
        /// Both lists start null, so callers must create them before adding codes.
        /// </summary>
        public csListMultiProduc()
        {
        }
        public class Parentlist
        {
            public int PerentCodeItem { get; set; }
        }
        public class Childlist
        {
            public int ChildCodeItem { get; set; }
        }
    }
}
