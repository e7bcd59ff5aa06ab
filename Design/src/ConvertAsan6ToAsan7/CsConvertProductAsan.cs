/*
 * Holds one product record as a set of mutable auto-properties with no logic of its own. A caller
 * either passes all twenty-six values to the positional constructor, which copies each one into
 * its property, or uses the parameterless constructor and sets the properties one by one. The
 * money-like Mab fields and UnitFirstRatioToSecend are decimal, while karton, SumTed, Tgz and
 * visitor_percent are double.
 */
namespace Design.ConvertAsan6ToAsan7
{
   public class CsConvertProductAsan
    {
        public double karton { get; set; }
        public long Parent { get; set; }
        public long Code { get; set; }
        public string FullName { get; set; }
        public decimal Mabfo4 { get; set; }
        public string serial { get; set; }
        public double SumTed { get; set; }
        public int Tdk { get; set; }
        public double Tgz { get; set; }
        public int Vhd1 { get; set; }
        public double visitor_percent { get; set; }
        public string SizeKala { get; set; }
        public decimal Mab { get; set; }
        public decimal Mab2 { get; set; }
        public decimal Mab3 { get; set; }
        public long Nsf { get; set; }
        public bool Recycle { get; set; }
        public System.DateTime? dateset { get; set; }
        public decimal Mabfo { get; set; }
        public int USID { get; set; }
        public int? Vhd2 { get; set; }
        public decimal Mab0 { get; set; }
        public decimal UnitFirstRatioToSecend { get; set; }
        public int Typep { get; set; }
        public int CurencyId { get; set; }
        /// <summary>
        /// Arguments are bound by position, and their order does not follow the property order. For
        /// example, _Mabfo comes right after _FullName and before _Mabfo4, so callers must match
        /// this exact list. Several neighbours share a type, such as decimal _Mab, _Mab2 and _Mab3,
        /// and a swap would still compile. The parameter _Vhd goes into Vhd1, and the nullable
        /// _Vhd2 goes into Vhd2.
        /// </summary>
        public CsConvertProductAsan(double _karton,long _Parent,
          long _Code, string _FullName, decimal _Mabfo,
          decimal _Mabfo4,  string _serial,
          double _SumTed, int _Tdk,  double _Tgz,
          int _Vhd, double _visitor_percent,
          string _SizeKala, decimal _Mab,
          decimal _Mab2, decimal _Mab3, long _Nsf,
          bool _Recycle,System.DateTime? _dateset, int _companyId, decimal _Mab0, int _Typep, int _USID, int? _Vhd2, decimal _UnitFirstRatioToSecend,int _CurencyId)
        {
            Mab0 = _Mab0;
            Typep = _Typep;
            UnitFirstRatioToSecend = _UnitFirstRatioToSecend;
            karton = _karton;
            Mabfo = _Mabfo;
            Parent = _Parent;
            Code = _Code;
            FullName = _FullName;
            Mabfo4 = _Mabfo4;
            serial = _serial;
            SumTed = _SumTed;
            Tdk = _Tdk;
            USID = _USID;
            Tgz = _Tgz; Vhd2 = _Vhd2;
            Vhd1 = _Vhd;
            visitor_percent = _visitor_percent;
            SizeKala = _SizeKala;
            Mab = _Mab;
            Mab2 = _Mab2;
            Mab3 = _Mab3;
            Nsf = _Nsf;
            Recycle = _Recycle;
            dateset = _dateset;
            companyId = _companyId;
            CurencyId = _CurencyId;
        }

        /// <summary>
        /// Leaves every property at its default: numbers are zero, strings and dateset are null,
        /// and Recycle is false.
        /// </summary>
        public CsConvertProductAsan()
        {
        }

        public int companyId { get; set; }
    }
}
