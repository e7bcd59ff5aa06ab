namespace Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting
{
    /// <summary>
    /// Kind of storage document as stored in Factor_ReferID: the refer codes 34 to 38 that the
    /// program names "برگه ورود", "برگه خروج", "برگشت از ورود", "برگشت از خروج" and
    /// "جابجایی کالا" wherever it compares Factor_ReferID.
    /// </summary>
    public enum enuStorageAccountingReferID
    {
        enuStorageEnter = 34,
        enuStorageExit = 35,
        enuStorageReturnEnter = 36,
        enuStorageReturnExit = 37,
        enuStorageRelocation = 38
    }
}
