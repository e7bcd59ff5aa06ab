/*
 * Holds one registration's form fields as string properties; the constructor creates the nested
 * RegModel, so Register is never null right after construction.
 */
namespace Personal.Class
{
    public class RegisterModel
    {
        public RegModel Register { get; set; }
        public RegisterModel()
        {
            Register = new RegModel();
        }
        public class RegModel
        {
            public string strEmailAddress { get; set; }
            public string Ncode { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            #region "New"
            public string Npersonal { get; set; }
            public string BPAYMENT { get; set; }
            public string A1NUMBERF { get; set; }
            #endregion
        }
    }
}
