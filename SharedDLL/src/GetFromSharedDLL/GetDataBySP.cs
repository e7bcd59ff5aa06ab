/*
 * Provides a fixed separator string for clauses through one static accessor.
 */
using System.Windows;

namespace SharedDLL.GetFromSharedDLL
{
    public static partial class GetDataBySP
    {

        static fld_Journal_DynamicAttributeValue list;
        public static string GetSpreatorForClause()
        {
            return ";gholi;";
        }

    }
}
