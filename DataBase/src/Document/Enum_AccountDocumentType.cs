namespace DataBase.Document
{
    /// <summary>
    /// Document type of a general accounting voucher: 1, the first DocumentType row the database
    /// creation seeds (the default one), which the other voucher writers also pass when no type
    /// is chosen (DocumentTypeID = 1).
    /// </summary>
    public enum Enum_AccountDocumentType
    {
        GeneralAccouting = 1
    }
}
