namespace SharedDLL.fld_ControlClass.Enums
{
    /// <summary>
    /// Kind of a person's phone number (CustomerTell_Type), as the person form saves them: mobile 1,
    /// office 2, factory and other 3, home 4, fax 5.
    /// </summary>
    public enum enumCustomerTell
    {
        Mobile = 1,
        Office = 2,
        Other = 3,
        Home = 4,
        Fax = 5
    }
}
