using System;
using System.Collections.Generic;

namespace SharedDLL.Model.Bongah.ReportBongah
{
    public class csBongahDetail
    {
        public class StoreProduct
        {
        }
        public class csSelectUnit
        {
        }
        public class csSelectDate
        {
        }
    }
}
