namespace SharedDLL.Documents.Enums
{
    /// <summary>
    /// Document types offered first in the document type dialog (winDocumentType). No value is
    /// written down anywhere: C# default numbering.
    /// </summary>
    public enum DocumentType
    {
        Sanad_Daryaft
    }
}
