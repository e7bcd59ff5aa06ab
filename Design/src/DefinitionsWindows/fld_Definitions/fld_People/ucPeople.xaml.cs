/*
 * Holds the state fields of one part of a WPF user control: two search-control references, a
 * customer record, a public flag, a public integer property and a string, with no logic here.
 */
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucPeople : UserControl
    {
        #region DefineParameters
        /// <summary>
        /// Reference fields stay null until some code assigns them.
        /// </summary>
        SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel peopleSearch;
        SharedDLL.fld_Control.fld_SearchControl.ucSearchAccountName codingSearch;
        AccountingDataContext.Customer allCustomer;
        public bool Flag = false;
        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        public int idSaveCustomer { get; set; }
        string temp;
        #endregion
      
    }
}
