/*
 * One production document as a list row: its codes, dates, status, recycle data and the user who
 * set it. Its lines are carried as csProduceDetail objects in ObjectList.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csProduceList
    {
        public decimal? AccountingDocumentID { get; set; }
        public int Amount { get; set; }
        public decimal CodeDocManually { get; set; }
        /// <summary>
        /// Double and nullable, unlike the int Amount and the decimal counts on the lines.
        /// </summary>
        public double? Count { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime? DateSet { get; set; }
        public string id_str { get; set; }
        public int? id { get; set; }
        public string IDCode { get; set; }
        public bool isActive { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// Like every reference-typed auto-property here, this stays null until a caller assigns a
        /// list.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ObjectList { get; set; }
        public int? ProduceHeader_Code { get; set; }
        public bool? Recycle { get; set; }
        public DateTime? RecycleDate { get; set; }
        public int? RecycleUSID { get; set; }
        public int row { get; set; }
        public int Status { get; set; }
        public string Tags_str { get; set; }
        public string Title { get; set; }
        public int? TypeMode { get; set; }
        public int? USID { get; set; }
    }
}
