namespace SharedDLL
{
    /// <summary>
    /// Access codes of the dashboard, pre-invoice and order tabs (checked with CheckAccessUser).
    /// The tabs take the ids MainWindowsDev.GetUserDashboardAccess checks and sends the dashboard
    /// server for the same lists: pre-invoices 24 (registered), 25 (verified), 26 (definite),
    /// invoices without a storage slip 344, orders 109, 117 (verified), 118 (definite), archive 984,
    /// courier 985, public requests 986. The order tabs' third all-users right
    /// (LockTabPishFactorCheckHasMandeh, beside the verified and definite order rights as the
    /// pre-invoice list is beside its two) takes the order list's 109. The factor report tab is named
    /// by no number: it has its own (2099), used for no other right or event.
    /// </summary>
    public enum fld_AccessList
    {
        LockTabPishFactorConfirmPishFactor = 26,
        LockTabPishFactorVerifyPishFactor = 25,
        LockTabPishFactorRegisterPishFactor = 24,
        LockTabDashboardFactorsInDashboard = 344,
        LockTabOrdersConfirmOrders = 118,
        LockTabOrdersVerifyOrders = 117,
        LockTabPishFactorCheckHasMandeh = 109,
        LockTabDashboardArchive = 984,
        LockTabDashboardTabCourie = 985,
        LockTabDashboardPublicReqest = 986,
        LockTabDashboardTabFactorReport = 2099
    }
}
