/*
 * Plain record pairing an account group name with its integer id.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Account
{
    public class csAccountGroup
    {

        public string AccountGroup_Group { get; set; }

        public Int32 AccountGroup_ID { get; set; }
    }
}
