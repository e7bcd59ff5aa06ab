/*
 * Carries a success flag and a text message, set one by one through properties or together by the
 * two-argument constructor.
 */
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class ResultMessage
    {
        public bool Result { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Leaves Result false and Message null until they are set.
        /// </summary>
        public ResultMessage() { }

        public ResultMessage(bool _result, string _message)
        {
            Result = _result;
            Message = _message;
        }
    }
}
