/*
 * One line of a transport document, with product, store, count, fee and total, tied to its header
 * by BongahDetail_BongahID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Entity Framework row of dbo.BonghahDetails, read and written through BongahDataContext.
    /// </summary>
    public class BonghahDetail
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int BonghahDetail_ID { get; set; }

        /// <summary>
        /// The foreign key that the [ForeignKey] attribute on Bonghah names; it must match an
        /// existing Bonghah_ID.
        /// </summary>
        public int BongahDetail_BongahID { get; set; }

        public int BonghahDetail_ProductID { get; set; }

        public int BonghahDetail_StoreID { get; set; }

        public int BonghahDetail_Count { get; set; }

        public string BonghahDetail_Description { get; set; }

        public decimal? BonghahDetail_FeeAmount { get; set; }

        public decimal? BonghahDetail_TotalAmount { get; set; }

        /// <summary>
        /// Together with Bongah.BonghahDetail this forms the one-to-many link.
        /// </summary>
        [ForeignKey("BongahDetail_BongahID")]
        public virtual Bongah Bonghah { get; set; }
    }
}
