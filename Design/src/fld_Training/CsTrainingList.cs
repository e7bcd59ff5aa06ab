/*
 * One row of the training catalogue shown by the training windows: a row number, a numeric code,
 * two names and a flag that the link window sets when the entry is linked to the requested form.
 */
namespace Design.fld_Training
{
    public class CsTrainingList
    {

        public CsTrainingList(int _RowXml, int _idxml, string _Namexml, string _englishname, bool _linkorNat)
        {
            RowXml = _RowXml;
            idxml = _idxml;
            Namexml = _Namexml;
            englishname = _englishname;
            linkorNat = _linkorNat;
        }
        public CsTrainingList()
        {

        }
        public int RowXml { get; set; }
        public int idxml { get; set; }
        public string Namexml { get; set; }
        public string englishname { get; set; }
        public bool linkorNat { get; set; }


    }
}
