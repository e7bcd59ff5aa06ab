/*
 * Wraps one nested CompanyM with three string properties, created in the constructor so Company
 * starts non-null.
 */
namespace Setting.Class
{
    public class CompanyModel
    {
        public CompanyM Company { get; set; }
        public CompanyModel()
        {
            Company = new CompanyM();
        }
        public class CompanyM
        {
            public string Name { get; set; }
            public string Email { get; set; }
            public string code { get; set; }
        }
    }
}
