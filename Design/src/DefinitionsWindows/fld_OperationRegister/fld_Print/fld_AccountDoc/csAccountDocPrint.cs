/*
 * Holds header values as plain auto-properties with no validation: a decimal AccountNum, several
 * strings and an image.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_AccountDoc
{
    public class csAccountDocPrint
    {
        public decimal AccountNum { get; set; }
        public string AccountDate { get; set; }
        public string ReferTitle { get; set; }
        public string Desc { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// The class neither creates nor disposes this System.Drawing.Image, so the code that
        /// assigns it decides its lifetime.
        /// </summary>
        public System.Drawing.Image CompanyImage { get; set; }
        public string DateSet { get; set; }
    }
}
