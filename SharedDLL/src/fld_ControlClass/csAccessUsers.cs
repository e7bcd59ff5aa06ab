/*
 * Holds one access entry for a user (KeyName, TabName, an optional EventID and a numeric
 * noAccesstype) and a method that takes a user ID, calls RepositoryService().GetAccessUser with it
 * and returns a List<csAccessUsers>.
 */
using System.Collections.Generic;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.fld_ControlClass
{
    public class csAccessUsers
    {
 

        public List<csAccessUsers> GetListAccessUser(int _UserId)
        {

            var lstAll = new List<csAccessUsers>();
            var query =
                new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetAccessUser(_UserId);
         
                return lstAll;
        }



        public string KeyName { get; set; }

        public string TabName { get; set; }

        public int? EventID { get; set; }

        public int noAccesstype { get; set; }
    }
}
