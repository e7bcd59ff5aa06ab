/*
 * Fills the company header block of a report from the Companies row matching
 * ClassDataBaseGartevel7.CompanyID. It copies the name, both addresses, registration and economic
 * codes, the activity fields and the three phone fields. The logo is decoded into an Image only
 * when user option 430 is on, and AkseSherkat stays null otherwise. LoadImage turns the stored
 * binary column into a System.Drawing Image through a memory stream.
 */
using System.Linq;
using System.Drawing;
using SharedDLL.fld_ControlClass.classes;

namespace DataBase.fld_Report
{
    /// <summary>
    /// Company block for the report, taken from the company whose id is
    /// ClassDataBaseGartevel7.CompanyID. With no match, every property stays null.
    /// </summary>
    public class csCompanyReport
    {
        #region properties
        public string NameSherkat { set; get; }
        public string TellephoneSherkat1 { set; get; }
        public string TellephoneSherkat2 { set; get; }
        public string TellephoneSherkat3 { set; get; }
        public string AddressSherkat { set; get; }
        public string AddressSherkat2 { set; get; }
        public Image AkseSherkat { set; get; }
        public string ShomareMeliSherkat { set; get; }
        public string CodeEghtesadi { set; get; }
        public string ShomareSabt { set; get; }
        public string CodePostiSherkat { set; get; }
        public string NoeFaliat { set; get; }
        public string MoaoFaliat { set; get; }
        #endregion
        public csCompanyReport()
        {
            // The company id is read from static state, so this block reflects whichever company
            // is current when the constructor runs.
            var companyid = ClassDataBaseGartevel7.CompanyID;
            var CompanyDetali = ClassDataBaseGartevel7.gartevel_dbGartevel7.Companies
                .Where(p =>
                    p.Company_ID == companyid
                    ).FirstOrDefault();
            if(CompanyDetali != null)
            {
                var ListTellC = CompanyDetali.Tells.Where(p => p.Tell_Number != "").ToList();
                var ListFaxC = CompanyDetali.Faxes.Where(p => p.Fax_Number != "").ToList();
                NameSherkat = CompanyDetali.Company_Name;
                AddressSherkat = CompanyDetali.Company_Central_Ofiice_Address;
                AddressSherkat2 = CompanyDetali.Company_Manufactor_Address;
                ShomareMeliSherkat = CompanyDetali.Company_NationalCode;
                CodeEghtesadi = CompanyDetali.Company_Economic_Code;
                ShomareSabt = CompanyDetali.Company_Register_ID;
                CodePostiSherkat = CompanyDetali.Company_PostalCode;
                NoeFaliat = CompanyDetali.Company_Activity_Type;
                MoaoFaliat = CompanyDetali.Company_Activity_Issiue;
                // The phones come from the three fixed columns on the company row.
                TellephoneSherkat1 = CompanyDetali.Company_Tell1;
                TellephoneSherkat2 = CompanyDetali.Company_Tell2;
                TellephoneSherkat3 = CompanyDetali.Company_Tell3;
                var check = new ClassUserOptions();
                // The second argument is passed as null. A false result leaves the logo unloaded,
                // which also skips the image decoding.
                if(check.CheckOption_BooleanValue(430, null))
                {
                    AkseSherkat = this.LoadImage(CompanyDetali.Company_LogoPicture);
                }

            }
        }

        /// <summary>
        /// Returns null for a null binary. Otherwise it copies the bytes into a memory stream and
        /// decodes them. The stream is not disposed, and Image.FromStream needs its stream to stay
        /// open for the image's lifetime.
        /// </summary>
        private Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                byte[] imageBytes = image.ToArray();
                Image img;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                ms.Write(imageBytes, 0, imageBytes.Length);
                // Writing leaves the position at the end, so it is reset to 0 for FromStream to
                // read from the first byte.
                ms.Position = 0;
                img = Image.FromStream(ms);
                return img;
            }
            else
                return null;
        }
    }
}
