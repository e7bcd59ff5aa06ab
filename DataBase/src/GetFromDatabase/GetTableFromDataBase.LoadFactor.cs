using System;
using System.Collections.Generic;
using AccountingDataContext;
using DataBase;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        #region فاکتور فروش
        /// <summary>
        /// Loads the sales invoice to edit: by its id when one is given, otherwise by its number
        /// among the sales invoices (the same lookups winShowFactor makes).
        /// </summary>
        public List<Factor> LoadFactor(decimal Number, int factorID = 0)
        {
            HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
            if (factorID == 0)
            {
                return LoadOperation.Load_Factor_Window(Number, (int)Enum_Storage_Refers.SellFactor, (int)Enum_Storage_Refers.SellFactor);
            }
            return LoadOperation.Load_Factor_Window(factorID);
        }
        #endregion
    }
}
