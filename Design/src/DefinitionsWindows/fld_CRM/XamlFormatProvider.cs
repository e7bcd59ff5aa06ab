/*
 * An empty class whose parameterless constructor does nothing.
 */
namespace Design.DefinitionsWindows.fld_CRM
{
    class XamlFormatProvider
    {
        public XamlFormatProvider()
        {

        }
    }
}
