namespace SharedDLL.fld_ControlClass.fld_Customer
{
    /// <summary>
    /// The customer monitor names the cheque/receipt row under the customer namespace; it is the same
    /// row as SharedDLL.DocumentEngine.csCustomerDocumnet.
    /// </summary>
    public class csCustomerDocumnet : SharedDLL.DocumentEngine.csCustomerDocumnet
    {
    }
}
