// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): option enums set from XAML and code.
namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew
    }

    public enum MultiSelectMode
    {
        None,
        Row
    }

    public enum GridViewNavigationStyle
    {
        Row,
        Cell
    }

    public enum TableViewSelectMode
    {
        Row,
        Cell
    }

    public enum ShowFilterPanelMode
    {
        ShowAlways,
        Never
    }

    public enum TotalSummaryPosition
    {
        None,
        Bottom
    }

    public enum SearchAsYouType
    {
        Default,
        WithDelay
    }
}
