namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// One row of the user's shortcut list: the ShortCutKeys row id, the title of the control it
    /// opens and its key combination as text (for example "Control + A").
    /// </summary>
    public class ShortcutListItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string KeyCombination { get; set; }
    }
}
