/*
 * Holds one row of the csPersonDetailbongah report, with its date, operation, product, storage,
 * customer and amount values. Most fields are nullable, so a row can leave them unset.
 */
using System;

namespace SharedDLL.Model.Bongah.ReportBongah
{
    public class csPersonDetailbongah
    {
        public DateTime? Date { get; set; }


        public string TypeOperation { get; set; }


        public string Description { get; set; }


        public string PageNumber { get; set; }


        public decimal? EnterProduct { get; set; }


        public decimal? ExitProduct { get; set; }


        public decimal? Fee { get; set; }
        public decimal? Count { get; set; }
        public decimal? Total { get; set; }

        public int? StorageID { get; set; }

        public string StorageName { get; set; }

        public string ProductName { get; set; }

        public long? ProductCode { get; set; }

        /// <summary>
        /// Unlike most fields here, ProductID and CustomerID are plain ints, so they read 0 when
        /// never assigned.
        /// </summary>
        public int ProductID { get; set; }

        public string UnitName { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }


        public long? row { get; set; }
        public int? Bonghah_CustomerTransfer_ID { get; set; }
        public string HavaleNum { get; set; }
    }
}
