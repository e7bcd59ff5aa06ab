/*
 * Holds a list of accounting messages and a title passed to its constructor, storing both in
 * private fields that no shown member reads.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    class winShowMessageAccounting
    {
        List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> lstMessage;
        string titleMessage;
        public winShowMessageAccounting(List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> lstMessage, string titleMessage)
        {
            this.lstMessage = lstMessage;
            this.titleMessage = titleMessage;
        }
    }
}
