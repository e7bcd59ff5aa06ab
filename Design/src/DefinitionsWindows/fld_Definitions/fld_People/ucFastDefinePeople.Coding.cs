using System.Windows;
using SharedDLL.GetFromSharedDLL;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucFastDefinePeople
    {
        /// <summary>
        /// The account code of the new person: the next free code under the parent heading picked
        /// in the parent picker that is shown (the simple list when cmbAccountingParent is hidden,
        /// as the save reads it). The heading is kept in ashkhasCoding, which the save passes on as
        /// the parent. 0 when no heading is picked; -1 when the heading has no free code left.
        /// </summary>
        private long CustomerCoding()
        {
            var parent = cmbAccountingParent.Visibility != Visibility.Visible ? ucSimpleParentAccount.SelectCodingSimple : ucParentAccount.SelectCoding;
            if (parent == null || parent.ID <= 0)
                return 0;
            ashkhasCoding = parent.Coding;
            return new csCustomerAutocode().Customer_Coding(parent.Coding);
        }
    }
}
