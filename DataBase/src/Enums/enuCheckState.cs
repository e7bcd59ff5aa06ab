namespace DataBase
{
    /// <summary>
    /// State code given to a newly received cheque. No code, comment or seed data fixes its
    /// number, so the member has the default value.
    /// </summary>
    public enum enuCheckState
    {
        CheckOpp
    }
}
