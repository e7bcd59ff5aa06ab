/*
 * Declares instance state shared across this partial class: a Persian calendar and four integer
 * start values, with an empty constructor.
 */
namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {
        #region Declaration
        FarsiLibrary.Utils.PersianCalendar pcal = new FarsiLibrary.Utils.PersianCalendar();
        /// <summary>
        /// Each of these starts at zero per new instance and persists across calls on that
        /// instance.
        /// </summary>
        int IdStartDocument = 0;
        int IdStartRecivePay = 0;
        int IdStartBankOperation = 0;
        int IdStartcheck = 0;
        #endregion

        #region Constructor
        public csRecivePayConvert()
        {
        }
        #endregion
    }
}
