namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// HavaleFactorProduce_Type of a link between a delivery order and an invoice. Type 2 is the
    /// link saved when a delivery order is written for an invoice (InsertEditHavaleAndStore sets
    /// 2 with Havale_FactorID), so Havale, "this order is like this invoice", is 2; type 1 is the
    /// other invoice link, an invoice produced from the order (GetFactorForLoad counts type 1 as
    /// an order tied to an invoice).
    /// </summary>
    public enum EnumTypeFactorHavaleProduce
    {
        Havale = 2,
        HavaleBarFactor = 1
    }
}
