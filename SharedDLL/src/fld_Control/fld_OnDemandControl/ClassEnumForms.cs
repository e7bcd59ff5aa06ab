/*
 * Declares a public class with no members.
 */
namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    public class ClassEnumForms
    {
    }
}
