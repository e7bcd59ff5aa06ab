using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csChequAvrage
    {
    }
}
