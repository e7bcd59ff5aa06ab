/*
 * Holds one driver's name, contact, car and license details, with an identity key and an optional
 * customer id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Entity Framework row of dbo.CarDrivers, read and written through BongahDataContext.
    /// </summary>
    public class CarDriver
    {
        /// <summary>
        /// Filled in by the database on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int CarDriverID { get; set; }

        public string Address { get; set; }

        public string CarNumber { get; set; }

        public string CellPhone { get; set; }

        /// <summary>
        /// Nullable and without a navigation property, so a driver needs no customer row and EF
        /// enforces no link.
        /// </summary>
        public int? Customer_ID { get; set; }

        public string FullName { get; set; }

        public string LicenseNumber { get; set; }

        public string NationalCode { get; set; }

        public string OfficeName { get; set; }
    }
}
