namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    public partial class winMiscellaneous
    {
        /// <summary>
        /// Floating codings of the creditor (bestankar) customer into cmbPrimeryfloatCodingbes.
        /// </summary>
        void SetPrimeryFloatcodinglistbbes(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingbes, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the debtor (bedehkar) customer into cmbPrimeryfloatCodingbed.
        /// </summary>
        void SetPrimeryFloatcodinglistbed(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingbed, customerID, coding);
        }
    }
}
