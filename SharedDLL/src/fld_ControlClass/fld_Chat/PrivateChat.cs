/*
 * Pairs an open private chat control with the connection ID of the user it talks to.
 */
namespace SharedDLL.fld_ControlClass.fld_Chat
{
  public  class PrivateChat
    {
        public ucPrivateChat privateChat { get; set; }
        public string UserConnectionID { get; set; }
    }
}
