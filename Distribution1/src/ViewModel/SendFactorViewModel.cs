/*
 * Identifies one factor by id, alongside Token credentials.
 */
namespace Distribution1.ViewModel
{
    public class SendFactorViewModel
    {
        public Token Token { get; set; }
        public long FactorID { get; set; }
    }
}
