namespace SharedDLL.fld_ControlClass.fld_Print
{
    /// <summary>
    /// Print-button group keys: the Refer_ID of the report group whose files
    /// csReportFilePrint.GetPrintFile loads. The bank operation edit screen prints the operation
    /// with PrintEditBankOperation, as the bank operation screen ucOperationBank does with its
    /// group "عملیات بانکی", seeded as Refer_ID 49 in CreateDataBase (15 is the book of edits,
    /// printed by ucSearchEditBank with another report).
    /// </summary>
    public enum csBtnPrint
    {
        ویرایش_عملیات_بانکی = 49
    }
}

namespace SharedDLL.fld_ControlClass.fld_Log
{
    /// <summary>
    /// Event ids of the log rows ClassSettings.SaveLog writes for prints. A print is logged under
    /// the code of the right that allowed it: the bank operation print right of csTankhahForm
    /// (2149).
    /// </summary>
    public enum csLogFormDescription
    {
        پرینت_عملیات_بانکی_ویرایش = 2149
    }
}
