namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    /// <summary>
    /// Plain data holder for seller contact details; every member is a string, including
    /// CustomerCode.
    /// </summary>
    public class csImportProductSelerInfo
    {
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerTell { get; set; }
        public string CustomerFax { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCuntry { get; set; }
        public string customerCurrncyunit { get; set; }
    }
}
