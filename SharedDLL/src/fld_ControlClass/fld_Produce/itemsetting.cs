/*
 * Pairs two int codes with two objects. The constructor takes them as code, object, code, object,
 * which differs from the property order.
 */
namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class itemsetting
    {
        public int codek { get; set; }
        public int codekch { get; set; }
        public object cobj { get; set; }
        public object cobjch { get; set; }

        public itemsetting(int _codek, object _cobj, int _codekch, object _cobjch)
        {
            codek = _codek;
            codekch = _codekch;
            cobj = _cobj;
            cobjch = _cobjch;
        }

        public itemsetting()
        {
        }
    }
}
