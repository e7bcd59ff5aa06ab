/*
 * Property bag for one priority with ID, title, description and an integer PriorityOrder; nothing
 * here sorts by that order.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.onDemandClass
{
    public class csPriority
    {
        public int PriorityID { get; set; }
        public string PriorityTitle { get; set; }
        public string Description { get; set; }
        public int PriorityOrder { get; set; }
    }
}
