/*
 * Two property bags keyed by ProductID and a nullable RankId. csProduct_MojudiAmount carries one
 * dated factor movement with nullable counts and amounts. csMojudiKala carries a single nullable
 * Mojudi value per product and rank.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class csProduct_MojudiAmount
    {
        public int ProductID { get; set; }
        public DateTime FactorDate { get; set; }
        public Int32? FactorRefer { get; set; }
        public long? RankId { get; set; }
        public decimal? CountAll { get; set; }
        public decimal? Count2 { get; set; }
        public decimal? FeeAmount { get; set; }
        public decimal? TotalAmount { get; set; }

    }
    public class csMojudiKala
    {
        public int ProductID { get; set; }
        public decimal? Mojudi { get; set; }
        public long? RankId { get; set; }
    }
}
