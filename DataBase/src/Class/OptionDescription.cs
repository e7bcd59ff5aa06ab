namespace SharedDLL.Resource
{
    /// <summary>
    /// Option codes read through ClassUserOptions, under the names the document loaders use.
    /// </summary>
    public static class OptionDescription
    {
        /// <summary>
        /// DeleteBackEditOperation is the option holding how many days back a user may still
        /// edit or delete his documents. No code, comment or seed data fixes its option code, so
        /// it has the default value.
        /// </summary>
        public static class UserOptionBaseOptions
        {
            public const int DeleteBackEditOperation = default(int);
        }
    }
}
