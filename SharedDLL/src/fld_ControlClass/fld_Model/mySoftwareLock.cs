/*
 * Models a software lock record for one customer: contact fields, a dongle serial, an optional
 * expiry, optional user and personnel limits, and the list of licensed modules. Each Module
 * carries its own optional expiry and points back to its owning lock through SoftwareLock_ID and
 * the softwareLock reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SharedDLL.fld_ControlClass.fld_Model
{
    public  class mySoftwareLock
    {
        public int ID { get; set; }

        public Int64 CustomerID { get; set; }
        public Int64 CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCellphone { get; set; }

        public  DateTime? ExpireDate  { get; set; }


        public Int64 SerialDongle { get; set; }
        public  DateTime SetDate { get; set; }

        public int? CountUser { get; set; }
        public int? CountPersonal { get; set; }

        public List<Module> Modules { get; set; }
        /// <summary>
        /// Starts Modules as an empty list so callers can add modules without checking for null
        /// first.
        /// </summary>
        public mySoftwareLock()
        {
            Modules = new List<Module>();
        }


    }
    public class Module
    {
        public int ID { get; set; } 

        public string Name { get; set; }

        public DateTime? ExpireModuleDate { get; set; }

        /// <summary>
        /// The attribute names the softwareLock navigation property, so Entity Framework treats
        /// SoftwareLock_ID as the key column for that reference.
        /// </summary>
        [ForeignKey("softwareLock")]
        public int SoftwareLock_ID { get; set; }
        public mySoftwareLock softwareLock { get; set; }

    }
}
