/*
 * Row model for a user option setting. Only UserOptionDetail_Id is required; the state, code,
 * parent code, user id, date and integer value may all be null.
 */
using System;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csOptionDetail
    {
        public int UserOptionDetail_Id { get; set; }
        public int? UserOptionDetail_UserOption_Id { get; set; }
        public int? UserOptionDetail_Code { get; set; }
        public int? UserOptionDetail_ParantCode { get; set; }
        public int? UserId { get; set; }
        public bool? UserOptionDetail_State { get; set; }
        public DateTime? UserOptionDetail_dateSet { get; set; }
        public int? UserOptionDetail_IntValue { get; set; }
    }
}
