namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Kind of a production formula (ProduceHeader_TypeMode): 1 a single formula, 2 a formula with
    /// several products (the formula screens save these values).
    /// </summary>
    public enum TipProduce
    {
        Formul = 1,
        MultiProduce = 2
    }
}
