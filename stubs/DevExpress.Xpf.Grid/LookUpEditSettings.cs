// Stand-in for DevExpress.Xpf.Grid.LookUp (DevExpress WPF grid library): edit settings of a column that picks its value from a list.
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid.LookUp
{
    public class LookUpEditSettings : ComboBoxEditSettings
    {
    }
}
