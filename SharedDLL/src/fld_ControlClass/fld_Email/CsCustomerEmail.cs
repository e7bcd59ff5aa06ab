/*
 * Holds a customer's email address together with a row number, the customer ID and a 64-bit
 * customer code.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Email
{
    public class CsCustomerEmail
    {
        public int Row { get; set; }
        public int CustomerId { get; set; }
        public Int64 CustomerCode { get; set; }
        public string EmailAddress { get; set; }

        public CsCustomerEmail(int _Row,int _CustomerId, Int64 _CustomerCode, string _EmailAddress)
        {
            Row = _Row;
            CustomerId = _CustomerId;
            CustomerCode = _CustomerCode;
            EmailAddress = _EmailAddress;
        }

        /// <summary>
        /// Declaring the four-argument constructor removes the implicit parameterless one. This
        /// empty constructor keeps object initializers and argument-free construction working.
        /// </summary>
        public CsCustomerEmail()
        {
        }
    }
}
