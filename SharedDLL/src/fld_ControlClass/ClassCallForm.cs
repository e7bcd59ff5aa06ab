/*
 * Holds nullable identifiers, a decimal, a description and a required ReferId as plain properties
 * with no behavior of their own.
 */
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows;

namespace SharedDLL.fld_ControlClass
{
    public class ClassCallForm
    {
        public int? formType { get; set; }
        public int? idforCall { get; set; }
        public int? NumForcall { get; set; }
        public decimal? fishId { get; set; }
        public string description { get; set; }
        public int ReferId { get; set; }
    }
}
