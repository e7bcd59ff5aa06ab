/*
 * Wraps one nested UserM, created in the constructor so Users starts non-null. Its textBox1 is an
 * int that defaults to 0.
 */
namespace Setting.Class
{
    public class UsersModel
    {
        public  UserM Users { get; set; }
        public UsersModel()
        {
            Users = new UserM();
        }
        public class UserM
        {
            public int textBox1 { get; set; }
            public string Name { get; set; }
            public string Family { get; set; }
        }
    }
}
