/*
 * Holds a header text and a binding string as two settable properties.
 */
namespace Report.Class
{
    public class HeaderAndPathClass
    {
        public string Header { get; set; }
        public string Binding { get; set; }
    }
}
