/*
 * Holds nullable start and end times stored as long values.
 */
namespace Distribution1.ViewModel
{
    public class GetWorkHours
    {
        public long? StartTime { get; set; }
        public long? EndTime { get; set; }

    }
}
