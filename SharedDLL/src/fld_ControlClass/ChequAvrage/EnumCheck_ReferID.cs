namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    /// <summary>
    /// State of a cheque row (Check_ReferID), the states the cheque code stores: 20 received,
    /// 21 customer cheque handed on, 22 own cheque issued, 23 put into an account (collection
    /// list), 24 own cheque passed, 25 collected, 26 customer cheque returned, 27 own cheque
    /// returned. Each member is the state its check in csCheque_CanDoIt tests: only 23 may be
    /// collected, only 20 and 26 may be cashed (ucShowChequOperation), a received cheque (20) may
    /// be handed on, an issued own cheque (22) may be passed.
    /// </summary>
    public enum EnumCheck_ReferID
    {
        Chqensherdryaf = 23,
        Chqrmanedanbzam = 27,
        Chqnaghdkardan = 24,
        Chqdryafbarresi = 22,
        Chqdryaf = 25,
        Chqpard = 21
    }
}
