namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Per-user option codes the product monitor reads. No value is written down anywhere: the
    /// member takes the C# default numbering.
    /// </summary>
    public enum UserNameOption
    {
        productMonitoringByAmount
    }
}
