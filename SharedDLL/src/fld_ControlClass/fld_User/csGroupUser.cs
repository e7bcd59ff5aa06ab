/*
 * Property bag for one user group with name, description, set date, owning USID and ID; every
 * non-string field is nullable, so each can be left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
namespace SharedDLL.fld_ControlClass.fld_User
{
    public class csGroupUser
    {
        public int? Row { get; set; }
        public string UsersGroup_Name { get; set; }
        public string UsersGroup_Description { get; set; }
        public DateTime? UsersGroup_DateSet { get; set; }
        public int? UsersGroup_USID { get; set; }
        public int? UsersGroup_ID { get; set; }
    }
}
