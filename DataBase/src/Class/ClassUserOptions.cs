namespace DataBase.Class
{
    /// <summary>
    /// The name the screens use for the user option reader under DataBase.Class. It adds no
    /// state or member of its own: every option read is the one of
    /// SharedDLL.fld_ControlClass.classes.ClassUserOptions, reached through this name.
    /// </summary>
    public class ClassUserOptions : SharedDLL.fld_ControlClass.classes.ClassUserOptions
    {
    }
}
