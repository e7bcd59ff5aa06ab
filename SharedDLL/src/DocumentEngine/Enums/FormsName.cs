namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// CodeConfig row holding a form's default coding: the production document reads row 28 (the
    /// workshop account), as the production engine does.
    /// </summary>
    public enum FormsName
    {
        Form_ProduceDoc = 28
    }
}
