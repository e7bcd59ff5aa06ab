namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Codes of user options (UserOptionDetail_Code) read through ClassUserOptions. The default sales
    /// customer is option 436 (the slip, trust-goods and production-order screens read the default
    /// customer from it). For UsedSalesConnectingToafterproduct no value is written down anywhere; it
    /// is declared first and takes the C# default numbering.
    /// </summary>
    public enum csUserOptionsEnum
    {
        UsedSalesConnectingToafterproduct,
        SalesDefaultCustomer = 436
    }
}
