namespace SharedDLL.GetFromSharedDLL
{
    /// <summary>
    /// Data-context ids the picture readers open through GetContaxt.GetContaxta: 6 is the attachment
    /// database, where the customer and product pictures are kept.
    /// </summary>
    public static class baks
    {
        public const int _sharedAttachmentConection = 6;
    }
}
