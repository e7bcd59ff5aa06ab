namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucPay
    {
        /// <summary>
        /// Floating codings of the chosen customer into cmbPrimeryfloatCoding; the given coding is
        /// shown as chosen.
        /// </summary>
        void SetPrimeryFloatcodinglist(int? customerID, long? coding = null)
        {
            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID, coding);
        }
    }
}
