using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.GetFromSharedDLL;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Fills a floating-coding combo of an operation screen. Index 0 is the empty entry that the
    /// screens read as "nothing chosen"; the customer's floating codings follow it, so a customer
    /// without any leaves the combo with one item and the screens use the customer's own coding.
    /// </summary>
    public static class csPrimeryFloatCodingList
    {
        public static void Fill(ComboBox cmb, int? customerID, long? coding = null)
        {
            List<csPrimeryFloatCodingDetail> lst = new List<csPrimeryFloatCodingDetail>();
            lst.Add(new csPrimeryFloatCodingDetail() { Customer_ID = customerID, ParentCoding_Title = "" });
            if (customerID != null && customerID > 0)
                lst.AddRange(new GetContentToFillCommon().GetPrimeryFloatCoding(customerID.Value));
            cmb.DisplayMemberPath = "ParentCoding_Title";
            cmb.ItemsSource = lst;
            // The stored coding of an edited row is shown as chosen; otherwise the empty entry.
            csPrimeryFloatCodingDetail selected = coding == null ? null : lst.Skip(1).FirstOrDefault(p => p.ParentCoding_Coding == coding);
            cmb.SelectedIndex = selected == null ? 0 : lst.IndexOf(selected);
        }
    }
}
