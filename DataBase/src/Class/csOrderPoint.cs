/*
 * Holds one store's minimum and maximum order point for a product. Both limits are nullable
 * decimals and stay null when unset.
 */
namespace DataBase.Class
{
    public class csOrderPoint
    {
        public int Row { get; set; }
        public int ID { get; set; }
        public int Storeid { get; set; }
        public decimal? MinOrderPoint { get; set; }
        public decimal? MaxOrderPoint { get; set; }
        public string StoreName { get; set; }
        public int Productid { get; set; }


        public csOrderPoint()
        { 
        }

        
    }
}
