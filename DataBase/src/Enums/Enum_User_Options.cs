namespace DataBase
{
    /// <summary>
    /// User option codes the delivery screens read by name. The delivery note (ucHavale) runs the
    /// same barcode steps with the codes written out: 481 technical serial entered together with
    /// the main serial, 479 the whole scan kept as the serial, 492 one scan counting as a whole
    /// package in the smallest unit.
    /// </summary>
    public enum Enum_User_Options
    {
        PR_EnetrSerialOnly = 479,
        PR_EnetrSerialANDMainSerial = 481,
        PR_CalculateSumUnit = 492
    }
}
