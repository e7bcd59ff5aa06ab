/*
 * Holds a product picture's ID, its owning product ID and the image data as a Binary.
 */
using System.Data.Linq;
namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductPicture
    {
        public int ProductPicture_ID { get; set; }
        public Binary Product_Picture { get; set; }
        public int ProductPicture_Product_ID { get; set; }

    }
}
