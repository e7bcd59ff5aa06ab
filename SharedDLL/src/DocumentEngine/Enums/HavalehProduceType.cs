namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Line source passed to SaveHavale for the slip that puts a production's output into stock: an
    /// entry slip made from a production is 4.
    /// </summary>
    public enum HavalehProduceType
    {
        True = 4
    }
}
