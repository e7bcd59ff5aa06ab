namespace Design
{
    /// <summary>
    /// Login kinds passed to winLogin as its second argument (1 = normal login, 2 = login again with
    /// the user fixed, as winLogin reads them). No file gives the value of DistributionLogin: it is
    /// declared without a value.
    /// </summary>
    public enum csMore6ConnectionNumbers
    {
        DistributionLogin
    }
}
