namespace SharedDLL
{
    /// <summary>
    /// Document type ids passed as documentTypeID when an accounting document is written.
    /// TemporaryDocument is the default type 1 that every save method takes when none is given.
    /// </summary>
    public enum AccountingDocumentType
    {
        TemporaryDocument = 1
    }
}
