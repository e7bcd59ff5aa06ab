// Stand-in for DevExpress.Utils (DevExpress data library): the three-state boolean used by grid column options.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True = 0,
        False = 1,
        Default = 2
    }
}
