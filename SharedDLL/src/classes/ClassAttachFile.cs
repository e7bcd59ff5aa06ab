namespace SharedDLL.classes
{
    /// <summary>
    /// Attachment refer ids (AttachmentFile.Attachment_ReferID) passed to
    /// ClassAttachmentFile.SaveFileAttachment; the attachment list maps refer 11 to product
    /// definition.
    /// </summary>
    public static class ClassAttachFile
    {
        public enum ActionType
        {
            Product = 11
        }
    }
}
