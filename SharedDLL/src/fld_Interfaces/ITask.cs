/*
 * Update-style interfaces for refreshing views; IGartevelView is a WCF service contract exposing
 * only Update as an operation, so userID is not part of the contract.
 */
using System.ServiceModel;

namespace SharedDLL.fld_Interfaces
{
    //new interface===============================
    public interface ITask
    {
        void Update();
    }

    [ServiceContract]
    public interface IGartevelView
    {
        int userID { get; }

        [OperationContract]
        void Update();
    }



    //old interface===============================
    public interface Task
    {
        //esterates the window controls
        void Update();
    }

    interface IInvestor
    {
        void Update(Stock stock);
    }

}
