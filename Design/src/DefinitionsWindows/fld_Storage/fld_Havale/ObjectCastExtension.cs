namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// The cast the relocation receipt uses on the items of its lists and drop-downs
    /// (SelectedItem.CastTo&lt;ClassFactorDetail.StoreProduct&gt;(), DropDownContent.CastTo&lt;StackPanel&gt;()):
    /// the object as the given type, throwing InvalidCastException when it is not one.
    /// </summary>
    public static class ObjectCastExtension
    {
        public static T CastTo<T>(this object value)
        {
            return (T)value;
        }
    }
}
