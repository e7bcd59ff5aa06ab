namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    public enum ProductType
    //اطلاعات فرم فرم خرید وفروش
    {
        AllProduct = 1,
        Guaranty = 2,
        // Product_Type codes of a product row: 41 goods, 42 discount, 55 services, 56 counted
        // services (the invoice list names them so).
        AccountingProduct = 41,
        Discount = 42,
        AccountingServices = 55,
        setOfServices = 56,
    }

    /// <summary>
    /// Values are explicit and not in declaration order, so reordering members does not change
    /// them. For example, ReturnSell is 31 and ReturnBuy is 32.
    /// </summary>
    public enum TypeOfForm
    {
        //اطلاعات فرم عمومی خرید وفروش
        Buy = 1,
        Sell = 2,
        ReturnBuy = 32,
        ReturnSell = 31,
        VAT = 44,
        dues = 43,

        //اطلاعات فرم های پرداخت دریافت
        Pay = 4, Recive = 3,

        //اطلاعات فرم پرداخت و دریافت نقدی
        ReciveNaghdi = 6,
        DiscountRecive = 7,
        PayFromBank = 8,
        PayNaghdi = 9,
        DiscountPay = 10,

        //اطلاعات فرم مربوط به بانکی
        HavalePayInBank = 11,
        CostBank = 12,

        //اطلاعات فرم متفرقه
        MotafaregheDebtor = 13,
        MotafaregheCreditor = 14,
        BankNaghdi=15,


    }
}
