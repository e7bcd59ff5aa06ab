// Stand-in for Convert6 of the ConvertGartevel6 lock-file decoder (no registry serves it). A lock
// stand-in always refuses: whatever lock file it is given, it decodes it to a lock that grants no
// user, no staff and no module.
namespace ConvertGartevel6
{
    /// <summary>
    /// Turns the text of the lock file into the lock description (JSON) the program reads.
    /// </summary>
    public static class Convert6
    {
        /// <summary>
        /// The lock this stand-in reports for any lock file: no users, no staff, no modules.
        /// </summary>
        internal const string RefusedLock = "{\"CountUser\":0,\"CountPersonal\":0,\"Modules\":[]}";

        public static string Get(string lockFileText)
        {
            return RefusedLock;
        }
    }
}

namespace ConvertAsan6
{
    /// <summary>
    /// The same decoder under the program's other name.
    /// </summary>
    public static class Convert6
    {
        public static string Get(string lockFileText)
        {
            return ConvertGartevel6.Convert6.Get(lockFileText);
        }
    }
}
