namespace Distribution1.ViewModel
{
    /// <summary>
    /// Request payload pairing the caller's Token with a state and an optional product.
    /// </summary>
    public class DeletePictureViewModel
    {
        public Token Token { get; set; }

        public int StateID { get; set; }
        public int? ProductID { get; set; }
        
    }
}
