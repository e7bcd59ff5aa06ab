namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Id of a data context for GetContaxt.GetContaxta: 6 opens the attachment database.
    /// </summary>
    public enum CallContaxt
    {
        Attachment = 6
    }
}
