/*
 * Declares an internal, empty ShiftTime class with only a parameterless constructor.
 */
using System.Windows;
using DataBase;
using System.Data.SqlClient;

namespace Report.Class
{
    class ShiftTime
    {
       

        public ShiftTime()
        {

        }
        
      
       
    }
}
