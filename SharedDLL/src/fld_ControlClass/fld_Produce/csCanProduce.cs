/*
 * Summarises how much of one formula can be produced. The two computed quantities take the
 * smallest per-detail count, so the scarcest input limits the whole formula. The remaining
 * quantity fields are plain values that callers set.
 */
using System.Collections.Generic;
using System.Linq;




namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csCanProduce
    {
        public int Formula_ID { get; set; }
        public string Formula_Title { get; set; }
        public decimal QTY
        {
            // Recomputed from Detail on every read. For example, detail counts of 5, 3 and 8 give
            // 3, and an empty Detail gives 0 instead of letting Min throw.
            get { return Detail.Any() ? Detail.Min(p => p.Count_CanProduce) : 0; }
        }
        public List<csCanProduceDetail> Detail { get; set; }
        public string Description { get; set; }
        public decimal QTY_Anbardari
        {
            // Uses the same minimum rule, but over Count_CanProduce_Anbardari.
            get { return Detail.Any() ? Detail.Min(p => p.Count_CanProduce_Anbardari) : 0; }
        }
        public decimal QTY_Anbardari_CanProduce_Moshtarakat { get; set; }
        public int ProductID { get; set; }
        public decimal QTY_hesabdari_CanProduce_Moshtarakat { get; set; }
        public decimal QTY_Anbardari_CanProduce_Other { get; set; }
        public decimal QTY_hesabdari_CanProduce_Other { get; set; }

        public decimal QTY_Anbardari_CanProduce_Selected { get; set; }
        public decimal QTY_hesabdari_CanProduce_Selected { get; set; }

    }
}
