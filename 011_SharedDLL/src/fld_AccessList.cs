namespace SharedDLL
{
    /// <summary>
    /// Access codes of the dashboard, pre-invoice and order tabs (checked with CheckAccessUser).
    /// No value is written down anywhere, so the members are declared in order of first use and
    /// take the C# default numbering.
    /// </summary>
    public enum fld_AccessList
    {
        LockTabPishFactorConfirmPishFactor,
        LockTabPishFactorVerifyPishFactor,
        LockTabPishFactorRegisterPishFactor,
        LockTabDashboardFactorsInDashboard,
        LockTabOrdersConfirmOrders,
        LockTabOrdersVerifyOrders,
        LockTabPishFactorCheckHasMandeh,
        LockTabDashboardArchive,
        LockTabDashboardTabCourie,
        LockTabDashboardPublicReqest,
        LockTabDashboardTabFactorReport
    }
}
