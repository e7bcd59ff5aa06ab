namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Attachment refer ids (the ReferID of ClassAttachmentFile) of the sale/buy screens.
    /// FeeBuy = 61: the purchase price list, as ucListSetFeeBuyDev saves and opens its
    /// attachments with 61.
    /// </summary>
    public static class csEnumTableOpration
    {
        public const int FeeBuy = 61;
    }
}
