namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    /// <summary>
    /// State of a cheque row (Check_ReferID). Values found in the code: a received customer
    /// cheque is stored with 20 and a paid-out one with 21 (the data conversion writes
    /// "20: چک وارده  21: پرداخت شده", the receipt engine writes 20). For Chqensherdryaf,
    /// Chqrmanedanbzam, Chqnaghdkardan and Chqdryafbarresi no value is written down anywhere;
    /// they are declared in order of first use and take the C# default numbering (0 to 3).
    /// </summary>
    public enum EnumCheck_ReferID
    {
        Chqensherdryaf,
        Chqrmanedanbzam,
        Chqnaghdkardan,
        Chqdryafbarresi,
        Chqdryaf = 20,
        Chqpard = 21
    }
}
