/*
 * Pairs a product ID with its decimal Mojudi value.
 */
namespace DataBase.fld_Report
{
    public class csMojudiKala
    {
        public int ProductID { get; set; }

        public decimal Mojudi { get; set; }
    }
}
