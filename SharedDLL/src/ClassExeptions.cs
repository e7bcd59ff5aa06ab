namespace SharedDLL
{
    /// <summary>
    /// Reference kinds the old-version import writes into ProductSerial_ReferID. A serial of a
    /// sale line takes the sale invoice's refer id 2 (1 buy, 2 sale, 31/32 the returns, as the
    /// serial lists and the print-file loader use them).
    /// </summary>
    public static class ClassExeptions
    {
        public static class Refer
        {
            public enum ProductSerial_ReferID
            {
                Sale = 2
            }
        }
    }
}
