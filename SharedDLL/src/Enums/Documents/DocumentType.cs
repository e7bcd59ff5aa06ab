namespace SharedDLL.Documents.Enums
{
    /// <summary>
    /// Document types offered first in the document type dialog (winDocumentType): the receipt
    /// document takes 1, the default type (the first seeded, "پروژه پیش فرض") that the sibling
    /// callers (ucCashRelocation, the journal's document type screen) pass the same window.
    /// </summary>
    public enum DocumentType
    {
        Sanad_Daryaft = 1
    }
}
