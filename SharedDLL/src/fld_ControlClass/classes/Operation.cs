/*
 * Operation areas numbered implicitly from 0 (SellBuy) to 4 (Storage).
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public enum Operation
    { 
        SellBuy,
        Bank,
        Document,
        RecivePay,
        Storage
    }
}
