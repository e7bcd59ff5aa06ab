/*
 * Holds one row pairing a customer with a user, a title and a status. The two title codes are
 * nullable long values, so either can be absent.
 */
namespace Design.Classes
{
 public  class csCustomerAccess
    {
     public long Row { get; set; }
     public string Title { get; set; }
     public long? TitleCode { get; set; }
     public long? TitleCoding { get; set; }
     public int CustomerId { get; set; }
     public string CustomerName { get; set; }
     public string UserName { get; set; }

     public int UserId { get; set; }

     public string Status { get; set; }
     public string UserGroup { get; set; }

     public string User_UserName { get; set; }
    }
}
