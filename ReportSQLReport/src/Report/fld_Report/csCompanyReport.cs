/*
 * Gathers the current company's details for use in reports. The constructor opens a data context,
 * finds the Company row whose ID equals SharedClassStatic.CompanyID and copies its columns into
 * the public properties. The logo bytes go through LoadImage to become a System.Drawing.Image. All
 * reads happen inside the constructor because the context is disposed before it returns, and if no
 * row matches, every property stays null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using AccountingDataContext;
using System.IO;
using System.Windows.Media;
using SharedDLL;

namespace Report.fld_Report
{
    /// <summary>
    /// Fill-once holder; every property is set only by the constructor, and nothing reloads it
    /// later.
    /// </summary>
    public class csCompanyReport
    {
        public string NameSherkat { get; set; }
        public string TellephoneSherkat1 { get; set; }
        public string TellephoneSherkat2 { get; set; }
        public string TellephoneSherkat3 { get; set; }
        public string AddressSherkat { get; set; }
        public string AddressSherkat2 { get; set; }
        public System.Drawing.Image  AkseSherkat { get; set; }
        public string ShomareMeliSherkat { get; set; }
        public string CodeEghtesadi { get; set; }
        public string ShomareSabt { get; set; }
        public string CodePostiSherkat { get; set; }
        public string NoeFaliat { get; set; }
        public string MoaoFaliat { get; set; }
        public string HeaderText1 { get; set; }
        public string HeaderText2 { get; set; }
        public string NoeSherkat { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }

        /// <summary>
        /// Reads the company chosen by the static CompanyID at construction time, so a change to
        /// that ID afterwards does not affect an existing instance.
        /// </summary>
        public csCompanyReport()
        {
            using (AccountingDataContextDataContext s =
                    new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                int companyId = SharedClassStatic.CompanyID;
                // FirstOrDefault yields null when no company has this ID, and takes the first row
                // if more than one does.
                Company c = s.Companies.Where(p => p.Company_ID == companyId).FirstOrDefault();
                if (c != null)
                {
                    List<Tell> t = c.Tells.Where(p=>p.Tell_Number!="").ToList();
                    List<Fax> f = c.Faxes.Where(p=>p.Fax_Number!="").ToList();
                    NameSherkat = c.Company_Name;
                    AddressSherkat = c.Company_Central_Ofiice_Address;
                    AddressSherkat2 = c.Company_Manufactor_Address;
                    ShomareMeliSherkat = c.Company_NationalCode;
                    CodeEghtesadi = c.Company_Economic_Code;
                    ShomareSabt = c.Company_Register_ID;
                    CodePostiSherkat = c.Company_PostalCode;
                    NoeFaliat = c.Company_Activity_Type;
                    MoaoFaliat = c.Company_Activity_Issiue;
                    TellephoneSherkat1 = c.Company_Tell1; 
                    TellephoneSherkat2 = c.Company_Tell2; 
                    TellephoneSherkat3 = c.Company_Tell3;
                    // A null logo leaves AkseSherkat null; otherwise the bytes are decoded, and
                    // undecodable bytes throw out of the constructor, since nothing here catches
                    // them.
                    AkseSherkat = c.Company_LogoPicture != null ? LoadImage(c.Company_LogoPicture) : null;
                    HeaderText1 = c.Company_Headertext1;
                    HeaderText2 = c.Company_HeaderText2;
                    NoeSherkat = c.Company_Company_Type;
                    Email = c.Company_Email;
                    WebSite = c.Company_WebSite;
                }
            }
        }

        /// <summary>
        /// Copies the database Binary into a byte array and decodes it through a MemoryStream; null
        /// input gives null. The returned Image holds on to that stream, so disposing the Image is
        /// left to the caller.
        /// </summary>
        System.Drawing.Image LoadImage(Binary image)
        {
            if (image != null)
            {
                byte[] ImageArray = image.ToArray();
                System.Drawing.Image ImageSource;
                // The stream is left open because System.Drawing requires the stream behind an
                // image to stay open for the image's whole lifetime. FromStream reads from the
                // stream's current position, so it is rewound after writing. Bytes that are not a
                // valid image make FromStream throw.
                MemoryStream ms = new MemoryStream();
                ms.Write(ImageArray, 0, ImageArray.Length);
                ms.Position = 0;
                ImageSource = System.Drawing.Image.FromStream(ms);
                return ImageSource;
            }
            else
                return null;
        }
    }
}
