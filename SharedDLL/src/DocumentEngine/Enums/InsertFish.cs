namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes of receipt lines.
    /// </summary>
    public class InsertFish
    {
        /// <summary>
        /// Kind of a receipt line (cslstShowReceive.Refer): cash received into a cash box is 6, as
        /// the receipt screens and SavePayment use it.
        /// </summary>
        public enum Refers
        {
            Last_Cash = 6
        }
    }
}
