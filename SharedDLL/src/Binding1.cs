/*
 * Holds a source string and a stack-trace string as a plain settable pair.
 */
namespace SharedDLL
{
    public class Binding1
    {
        public string Source { get; set; }
        public string StackTrace { get; set; }

    }
}
