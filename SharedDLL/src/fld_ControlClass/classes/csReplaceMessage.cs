/*
 * Customer details held mostly as text, with Jens as an int. BirthDate and PostallCode are
 * strings, so no date or number format is enforced here.
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public class csReplaceMessage
    {
        public string CustomerName { get; set; }
        public string CustomerFamily { get; set; }
        public string Code { get; set; }
        public string Tell { get; set; }
        public string Mab { get; set; }
        public int Jens { get; set; }
        public string Mobile { get; set; }
        public string Tell2 { get; set; }
        public string BirthDate { get; set; }
        public string PostallCode { get; set; }
        public string Address { get; set; }
    }
}
