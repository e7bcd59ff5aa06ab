/*
 * Describes one connected chat user; ToString returns userName so that lists bound to this object
 * show the name.
 */
namespace SharedDLL.fld_ControlClass.fld_Chat
{
  public  class UserInformation
    {
        public string ConnectionID { get; set; }
        public string userName { get; set; }
        public bool  PrivateChat { get; set; }
       public int UserID { get; set; }

        public override string ToString()
        {
            return userName;
        }

    }
}
