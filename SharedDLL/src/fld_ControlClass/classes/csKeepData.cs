/*
 * Set of independent boolean flags, one for each named data category. No initializers are given,
 * so a new instance has every flag false until a caller sets the ones it wants.
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public class csKeepData
    {
        public bool customer { get; set; }
        public bool product { get; set; }
        public bool visitor { get; set; }
        public bool attribute { get; set; }
        public bool groupaccount { get; set; }
        public bool storage { get; set; }
        public bool groupvisitor { get; set; }
        public bool typeaccount { get; set; }
        public bool titlesale { get; set; }
        public bool bank { get; set; }
        public bool cash { get; set; }
        public bool primaryfloatcoding { get; set; }
        public bool PersonalInformation { get; set; }
        public bool LegalStatusPublic { get; set; }
        public bool LegalStatusPrivate { get; set; }
        public bool LegalShiftPublic { get; set; }
        public bool LegalShiftPrivate { get; set; }
        public bool Produce { get; set; }
        public bool Payroll { get; set; }
    }
}
