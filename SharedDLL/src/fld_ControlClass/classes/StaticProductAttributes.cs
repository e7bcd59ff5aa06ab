namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Names the product definition screen uses. OptionsEnum holds user option codes read with
    /// ClassUserOptions.CheckOption_BooleanValue; no value is written down anywhere: members in
    /// order of first use, C# default numbering.
    /// </summary>
    public static class StaticProductAttributes
    {
        public enum OptionsEnum
        {
            UseCombinationOfProduct
        }
    }
}
