/*
 * Settable property bag for one storage record with ID, contact text, description, recycle state
 * and group number; it has no logic, so nothing here checks its values.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Store
{
    public class csStorage
	{
        public int Row { get; set; }
        public int ID { get; set; }
        public int userID { get; set; }
        public string Name { get; set; }
        public string StoreResponse { get; set; }
        public string Fax { get; set; }
        public string Tell { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, unlike IncreaseNumberRealocationWithHavaleOut, so it can also be left unset.
        /// </summary>
        public bool? Recycle { get; set; }
        public bool IncreaseNumberRealocationWithHavaleOut { get; set; }
        public DateTime? DateSet { get; set; }
        public DateTime? RecycleDate { get; set; }
        public int Storage_GroupNumber { get; set; }
    }
}
