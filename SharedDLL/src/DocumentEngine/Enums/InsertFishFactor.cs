namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes the invoice engine numbers and files invoices and pro-formas by.
    /// </summary>
    public class InsertFishFactor
    {
        /// <summary>
        /// Factor_ReferID / PishFactor_ReferID: purchase 1, sale 2, installment sale 40, sale
        /// pro-forma 33, order 46 (an order becomes a purchase, a pro-forma a sale).
        /// </summary>
        public enum ReferFactor
        {
            Last_My = 1,
            Last_Sales = 2,
            Last_Factor_Proforma = 33,
            Last_Sales_Installment = 40,
            Last_Order = 46
        }

        /// <summary>
        /// PishFactor_Status: 0 new (not confirmed), 1 confirmed, 2 made definite as an invoice (the
        /// pro-forma screen shows these three). No value is written down anywhere for
        /// FactuorDar_Entezar and Pish_Deactivated; they take the C# default numbering after 2.
        /// </summary>
        public enum StatusPishFactor
        {
            New = 0,
            FactureTaeed = 1,
            FactoreRadifShode = 2,
            FactuorDar_Entezar,
            Pish_Deactivated
        }
    }
}
