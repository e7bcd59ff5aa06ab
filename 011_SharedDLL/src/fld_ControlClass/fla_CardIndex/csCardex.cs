using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fla_CardIndex
{
    public class csCardex
    {
    }
}
