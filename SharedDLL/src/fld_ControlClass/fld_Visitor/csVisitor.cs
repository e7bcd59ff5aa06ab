/*
 * Two property bags. csVisitor holds a visitor's name, contact text, Reagent and Sponsor names and
 * phones, group, linked customer, password, sales percent and recycle state. csVisitorGroup holds
 * a group ID, title and description.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Visitor
{
    public class csVisitor
    {
        public int? VisitorGroupID { get; set; }
        public string VisitorGroupName { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string Tell { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string ReagentName { get; set; }
        public string ReagentTell { get; set; }
        public string SponsorName { get; set; }
        public string SponsorTell { get; set; }
        public double? SalesPercent { get; set; }
        public int? CustomerID { get; set; }
        public string VisitorPassword { get; set; }
        /// <summary>
        /// VisitorID is the only non-nullable number in csVisitor, so it reads as zero until set,
        /// while group, customer and sales percent can stay null.
        /// </summary>
        public int VisitorID { get; set; }
        public bool? Recycle { get; set; }
        public DateTime? RecycleDateSet { get; set; }

    }
    public class csVisitorGroup
    {
        public int visitorGroupIID { get; set; }
        public string VisitorGroupTitle { get; set; }
        public string Description { get; set; }

    }
}
