/*
 * Pairs one product picture with the accompanying Token credentials.
 */
using SharedDLL;

namespace Distribution1.ViewModel
{
    public class PictureViewModel
    {
        public ProductPicture Picture { get; set; }
        public Token Token { get; set; }
    }
}
