using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    public class AccontCoding
    {
        public class csSelectType
        {
        }
        public class csSelectType2
        {
        }
    }
}
