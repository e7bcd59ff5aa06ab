/*
 * Declares an empty public class and a static, settable connection string shared process-wide.
 */
using System.Windows.Forms;

namespace Report
{
    public class ClassConvertAllPublic
    {
    }
    public static class ClassStatic
    {
        public static string ConnectionString { get; set; }
    }
}
