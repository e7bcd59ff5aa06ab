/*
 * Holds the company id, user name and password that the other view models carry.
 */
namespace Distribution1.ViewModel
{
    public class Token
    {
        public long CompanyID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
