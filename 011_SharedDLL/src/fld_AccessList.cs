namespace SharedDLL
{
    /// <summary>
    /// Access codes of the dashboard, pre-invoice and order tabs (checked with CheckAccessUser).
    /// The code names no number for these: each has its own (2089-2099), used for no other right or
    /// event; the event seed rows carry the same ids.
    /// </summary>
    public enum fld_AccessList
    {
        LockTabPishFactorConfirmPishFactor = 2089,
        LockTabPishFactorVerifyPishFactor = 2090,
        LockTabPishFactorRegisterPishFactor = 2091,
        LockTabDashboardFactorsInDashboard = 2092,
        LockTabOrdersConfirmOrders = 2093,
        LockTabOrdersVerifyOrders = 2094,
        LockTabPishFactorCheckHasMandeh = 2095,
        LockTabDashboardArchive = 2096,
        LockTabDashboardTabCourie = 2097,
        LockTabDashboardPublicReqest = 2098,
        LockTabDashboardTabFactorReport = 2099
    }
}
