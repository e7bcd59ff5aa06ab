using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class cslstShowReceive
    {
    }
}
