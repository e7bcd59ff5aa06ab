using System;

namespace SharedDLL.Classes
{
    /// <summary>
    /// The name under which some callers reach the central error sink SharedDLL.ClassExceptions:
    /// logs and shows the exception there.
    /// </summary>
    public static class ClassExceptions
    {
        public static void exeption(Exception ex, String ErrCode = "")
        {
            SharedDLL.ClassExceptions.exeption(ex, ErrCode);
        }
    }
}
