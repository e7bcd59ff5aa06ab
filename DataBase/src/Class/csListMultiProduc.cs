/*
 * Describes one item by its code, position (leftp, topp), text fields and lists of parent and
 * child codes. Each list entry is wrapped in a small nested class that holds one int.
 */
using System;
using System.Collections.Generic;

namespace DataBase.Class
{
    public class csListMultiProduc
    {
        public int row { get; set; }
        /// <summary>
        /// obj is typed object, so it holds whatever the caller stored and must be cast when read.
        /// </summary>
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
        /// Takes _ContentOfItem before _ChildCodeItem, the reverse of the property order, so
        /// positional calls must follow this order. Both lists are kept by reference.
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
