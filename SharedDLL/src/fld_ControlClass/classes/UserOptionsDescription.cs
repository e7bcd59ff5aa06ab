namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Codes of user options that the screens read by name. No value is written down anywhere
    /// for SystemFinanceByAmountInsteadOfByRial; it takes 0, the first default number.
    /// </summary>
    public static class UserOptionsDescription
    {
        public const int SystemFinanceByAmountInsteadOfByRial = 0;
    }
}
