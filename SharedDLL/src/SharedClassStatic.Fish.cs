using System.Collections.Generic;

namespace SharedDLL
{
    public static partial class SharedClassStatic
    {
        /// <summary>
        /// Sale slips of the old version read for the import (form number and invoice total);
        /// the receipt import looks an invoice total up here by its sell form number. Empty
        /// until a reader fills it, so a form number with no slip gives a total of 0.
        /// </summary>
        public static List<FishFactor> lstFish { get; set; } = new List<FishFactor>();
    }

    /// <summary>
    /// One sale slip of lstFish.
    /// </summary>
    public class FishFactor
    {
        public long Factor_SellFormNo { get; set; }
        public decimal? Factor_TotalPrice { get; set; }
    }
}
