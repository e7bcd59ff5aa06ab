namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Refer ids of the warehouse (bongah) documents: 34 goods in, 35 goods out, and the two halves
    /// of a rename transfer, 38 out of the old name and 39 into the new one.
    /// </summary>
    public class Class_Bongah_Rasid
    {
        public enum enumBongah_Rasid
        {
            Bongah = 34,
            Khoroj = 35,
            TafviriKhoroj = 38,
            TafviriBongah = 39
        }
    }
}
