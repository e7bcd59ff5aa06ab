/*
 * Maps one transport document header: an identity key, customer, driver and car ids, recycle
 * fields and an optional total, plus its detail lines through the BonghahDetail collection. The
 * driver and customer ids have no navigation property, so EF stores them as plain columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Entity Framework row of dbo.Bongahs, read and written through BongahDataContext.
    /// </summary>
    public class Bongah
    {
        /// <summary>
        /// Assigned by the database on insert; a new row holds 0 here until SaveChanges fills it
        /// in.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Bonghah_ID { get; set; }

        public decimal BonghahPageNum { get; set; }

        public int Bonghah_AccountDocID { get; set; }

        public string Bonghah_BarnamehNumber { get; set; }

        public int? Bonghah_CarDeriverID { get; set; }

        public string Bonghah_CarNumber { get; set; }

        public int Bonghah_CustomerID { get; set; }

        public int? Bonghah_CustomerTransfer_ID { get; set; }

        /// <summary>
        /// Non-nullable like Date, so set both before saving: the default DateTime.MinValue falls
        /// outside the datetime column EF6 maps them to.
        /// </summary>
        public DateTime Bonghah_DateSet { get; set; }

        public decimal? Bonghah_HavalehNumber { get; set; }

        public decimal? Bonghah_PaymentIdDriver { get; set; }

        public bool? Bonghah_Recycle { get; set; }

        public DateTime? Bonghah_RecycleDateSet { get; set; }

        public int? Bonghah_RecycleUSID { get; set; }

        public int? Bonghah_ReferID { get; set; }

        public DateTime Date { get; set; }

        public decimal? ReferRelocationInOut { get; set; }

        public decimal? Bonghah_TotalAmount { get; set; }

        public int Bonghah_USID { get; set; }

        public string Bonghah_barbari { get; set; }

        public string Bonghah_license { get; set; }

        public string Bonghah_SenderName { get; set; }

        public string Bonghah_CityAddress { get; set; }

        public string Bonghah_Description { get; set; }

        public string Bonghah_HeaderDescription { get; set; }

        /// <summary>
        /// Virtual so EF6 proxies can load the lines lazily while the context is open; on a row
        /// built with new it stays null until assigned.
        /// </summary>
        public virtual ICollection<BonghahDetail> BonghahDetail { get; set; }
    }
}
