#region

using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Design.Desktop;
using Microsoft.AspNet.SignalR.Client.Hubs;
using SharedDLL.fld_ControlClass;
using SharedDLL.ClassMethod;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using ConvertAsan6;
using System.Data.Linq.SqlClient;
using Report.Infrastructure;
using SharedDLL.Classes;
using System.Data.SqlClient;
using StandardPayroll.fld_ControlClass;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass.ClassPaysListMethod;
using SharedDLL.fld_ControlClass.fld_CommandControl;
using Kernel;
using SharedDLL.ClassMethod.Methods;
using SharedDLL.Encryption;
using SharedDLL.fld_OperationRegister;
using SharedDLL.fld_ControlClass.fld_CommandControl.Commands;
using Design.DefinitionsWindows.fld_BasicInformation;

#endregion

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {
        #region ddd

        /// <summary>
        /// Builds the receive screen with no arguments, so the control can be created from XAML or
        /// code without any setup from the caller.
        /// </summary>
        public ucReceive()
        {

            // Loads the markup and creates the named elements, so any code added to this
            // constructor that touches those elements must come after this call.
            InitializeComponent();
        }

        #endregion
    }
}
