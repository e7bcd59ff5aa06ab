/*
 * Carries extra report values: two averages and five titles. The constructor fills Title3 to
 * Title5 from its three arguments in order, leaving the averages at zero and Title6 and Title7
 * null.
 */
namespace Report
{
    namespace fld_Report
    {
        public class csExteraInformation
        {
            public decimal Avrage { get; set; }
            public decimal Avrage2 { get; set; }
            public string Title3 { get; set; }
            public string Title4 { get; set; }
            public string Title5 { get; set; }
            public string Title6 { get; set; }
            public string Title7 { get; set; }

            public csExteraInformation(string _Title, string _title2, string _title3)
            {
                Title3 = _Title;
                Title4 = _title2;
                Title5 = _title3;
            }
        }
    }
}
