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
    /// Event ids of the log rows ClassSettings.SaveLog writes for prints. No value is written
    /// anywhere: the member is declared in order of first use with the C# default numbering.
    /// </summary>
    public enum csLogFormDescription
    {
        پرینت_عملیات_بانکی_ویرایش
    }
}
