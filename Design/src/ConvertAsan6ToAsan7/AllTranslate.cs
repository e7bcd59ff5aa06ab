namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// The texts of the old-version import, kept in AllTranslate.resx and read through
    /// ResourceManager in the culture the caller passes.
    /// </summary>
    internal class AllTranslate
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The build embeds AllTranslate.resx under the root namespace and its folder path.
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Design.src.ConvertAsan6ToAsan7.AllTranslate", typeof(AllTranslate).Assembly);
                return resourceMan;
            }
        }
    }
}
