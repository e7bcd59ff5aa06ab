/*
 * Declares a three-value status enum nested inside the partial GetCurrencyorderLoad class.
 */
using System.Windows;
using AccountingDataContext;
using System.Data.Linq.SqlClient;
using DataVirtualization;
using System.Data.Common;
using SharedDLL;
using Microsoft.SqlServer.Server;
using System.Windows.Threading;
using DataBase.GetFromDatabase;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// With no explicit values, members number by order: Definite 0, Permenent 1, Temporary 2,
        /// so reordering them changes their numbers.
        /// </summary>
        public enum DocumentStatus
        {
            Definite,
            Permenent,
            Temporary
        }
    }
}
