using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csProduceList
    {
    }
}
