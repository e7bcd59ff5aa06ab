namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// State of a production-line step (LineProduceUse_Status): 1 once a production document has been
    /// made for it (the line screens count the steps in state 1 as done).
    /// </summary>
    public enum DataGererateType
    {
        OperationTypeProduce = 1
    }
}
