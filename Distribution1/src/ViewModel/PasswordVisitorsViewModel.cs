/*
 * Pairs a password string with Token credentials and is internal to this assembly.
 */
namespace Distribution1.ViewModel
{
    internal class PasswordVisitorsViewModel
    {
        public string PasswordBox { get; set; }
        public Token Token { get; set; }
    }
}
