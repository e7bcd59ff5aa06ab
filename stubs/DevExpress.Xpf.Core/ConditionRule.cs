// Stand-in for DevExpress.Xpf.Core.ConditionalFormatting (DevExpress WPF core library): the rules a format condition compares with.
namespace DevExpress.Xpf.Core.ConditionalFormatting
{
    public enum ConditionRule
    {
        Equal
    }
}
