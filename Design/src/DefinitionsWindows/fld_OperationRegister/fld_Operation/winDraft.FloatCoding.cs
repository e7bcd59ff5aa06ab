namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    public partial class winDraft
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
