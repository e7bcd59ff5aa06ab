namespace SharedDLL
{
    /// <summary>
    /// Product_Type values: 41 is a product whose stock is kept (has inventory).
    /// </summary>
    public class Classproduct
    {
        public enum typeProduct
        {
            haveInventory = 41
        }
    }
}
