using System.Transactions;

namespace SharedDLL.fld_ControlClass.fld_BorrowCheque
{
}
