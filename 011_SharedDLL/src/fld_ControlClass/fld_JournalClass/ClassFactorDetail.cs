using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    public class ClassFactorDetail
    {
        public class csSelectUnit
        {
        }
        public class StoreProduct
        {
        }
        public class csVisitor
        {
        }
        public class csPickingCode
        {
        }
    }
}
