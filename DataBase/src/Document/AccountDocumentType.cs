namespace DataBase.Document
{
    /// <summary>
    /// Document type of a customer voucher. No code, comment or seed data gives its number, so
    /// the member has the default value.
    /// </summary>
    public enum AccountDocumentType
    {
        CustomerDocument
    }
}
