using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    public partial class ucEditOrderProduce
    {
        /// <summary>
        /// Floating codings of the chosen customer into cmbPrimeryfloatCoding; the given coding is
        /// shown as chosen.
        /// </summary>
        void SetPrimeryFloatcodinglist(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID, coding);
        }
    }
}
