using System.Transactions;
using System.Windows;
using AccountingDataContext;
using DataBase;
using Telerik.Windows.Controls;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {

        #region Bank

        #region Bank2Controller


        #endregion

        #region AccountDocController


        #endregion

        #region AccountHeadDocController


        #endregion

        #region BankController


        #endregion

        #region BankOperationController


        #endregion
        #endregion

        #region Check

        #region Checks2Controller

        #endregion
        #region ChecksController

        #endregion

        #endregion

        #region RecivePaymentController


        #endregion

    }
}
