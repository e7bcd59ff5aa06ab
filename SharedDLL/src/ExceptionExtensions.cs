using System;

namespace SharedDLL
{
    /// <summary>
    /// The form some callers use, ex.exeption(...): hands the exception to ClassExceptions.exeption.
    /// </summary>
    public static class ExceptionExtensions
    {
        public static void exeption(this Exception ex, String ErrCode = "")
        {
            ClassExceptions.exeption(ex, ErrCode);
        }
    }
}
