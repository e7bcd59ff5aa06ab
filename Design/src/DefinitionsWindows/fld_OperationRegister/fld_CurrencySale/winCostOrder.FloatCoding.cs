namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    public partial class winCostOrder
    {
        /// <summary>
        /// Floating codings of the chosen customer into cmbPrimeryfloatCoding; the given coding is
        /// shown as chosen.
        /// </summary>
        void SetPrimeryFloatcodinglist(int? customerID, long? coding = null)
        {
            fld_Operation.csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID, coding);
        }
    }
}
