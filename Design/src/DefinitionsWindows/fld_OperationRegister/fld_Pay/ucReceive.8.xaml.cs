/*
 * A WPF user control that holds no logic of its own and only builds its XAML-defined layout when
 * it is constructed.
 */
#region

using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Microsoft.AspNet.SignalR.Client.Hubs;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using System.Data.Linq.SqlClient;
using SharedDLL.Classes;
using System.Data.SqlClient;

#endregion

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {
        #region ddd

        public ucReceive()
        {

            // Builds the control's visual tree from its XAML, so no named element exists before
            // this call returns.
            InitializeComponent();
        }

        #endregion
    }
}
