namespace Design
{
    /// <summary>
    /// Access codes held in AllEventAccess.SelectedAccess. The permission lists
    /// (Class_MenuPermission.Createlstaccess) give 0 for access/show and 1 for no access/hide.
    /// </summary>
    public static class AccessloadFactor
    {
        public const int NothingAccess = 1;
    }
}
