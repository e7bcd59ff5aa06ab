/*
 * Holds start and end times as non-nullable longs that default to 0, plus a Token.
 */
namespace Distribution1.ViewModel
{
    public class WorksOfHoursViewModel
    {
        public Token Token { get; set; }
        public long StartTime { get; set; }
        public long EndTime { get; set; }
    }
}
