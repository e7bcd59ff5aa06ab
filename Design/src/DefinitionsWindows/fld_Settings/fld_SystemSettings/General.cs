namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Codes of the general (factor) settings that ucDetailSettingFactor shows with their own
    /// editor; each member's number is the setting code its name carries.
    /// </summary>
    public enum General
    {
        enm403 = 403,
        enm406 = 406,
        enm409 = 409,
        enm415 = 415,
        enm436 = 436,
        enm439 = 439,
        enm464 = 464,
        enm488 = 488,
        enm511 = 511,
        enm513 = 513
    }
}
