/*
 * Holds two integer codes, each paired with an untyped object value, set either through the
 * four-argument constructor or through the parameterless constructor and the property setters.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace DataBase
{
    public class itemsetting
    {
        public int codek { get; set; }
        public int codekch { get; set; }
        public object  cobj { get; set; }
        public object cobjch { get; set; }
        /// <summary>
        /// Each code comes right before its object, which is a different order from the property
        /// declarations.
        /// </summary>
        public itemsetting(int _codek, object _cobj, int _codekch, object _cobjch)
        {
            this.codek = _codek;
            this.codekch = _codekch;
            this.cobj = _cobj;
            this.cobjch = _cobjch;
        }
public itemsetting()
        {
        }
    }
}
