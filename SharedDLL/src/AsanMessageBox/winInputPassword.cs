namespace SharedDLL.AsanMessageBox
{
    /// <summary>
    /// The later name of the password window (SharedDLL.GartevelMessageBox.winInputPassword),
    /// which some callers use by this full name: the same window.
    /// </summary>
    public class winInputPassword : SharedDLL.GartevelMessageBox.winInputPassword
    {
    }
}
