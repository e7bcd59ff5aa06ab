namespace DataBase
{
    /// <summary>
    /// Fixed numbers the pay and receive screens use by name.
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// Window-size keys of the pay and receive dialogs. EditFactorPay keys the own-cheque
        /// dialog (winOwnerDocument) opened from the invoice payment edit; that window loads and
        /// stores its size under 107.
        /// </summary>
        public enum PayReceiveType
        {
            EditFactorPay = 107
        }
    }
}
