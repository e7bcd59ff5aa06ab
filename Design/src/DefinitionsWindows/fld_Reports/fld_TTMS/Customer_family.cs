/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    class Customer_family
    {
    }
}
