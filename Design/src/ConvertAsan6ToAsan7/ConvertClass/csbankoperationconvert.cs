/*
 * Declares csBankOperationConvert, a class with no state and only an empty constructor.
 */
using Report;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public class csBankOperationConvert
    {
        public csBankOperationConvert()
        {
        }
    }
}
