namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    public partial class winAllOperationCheck
    {
        /// <summary>
        /// Floating codings of the cheque's customer into the combo of the hand-back tab.
        /// </summary>
        void SetPrimeryFloatcodinglistownodat(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingownodat, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the own cheque's customer into the combo of the own-cheque tab.
        /// </summary>
        void SetPrimeryFloatcodinglistOwnerCheck(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingOwnerCheck, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the own cheque's customer into the combo of the own-cheque pass tab.
        /// </summary>
        void SetPrimeryFloatcodinglistOwnerPassed(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingOwnerPassed, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the chosen customer into the combo of the customer tab.
        /// </summary>
        void SetPrimeryFloatcodinglistCustomer(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingCustomer, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the chosen customer into the combo of the customer pass tab.
        /// </summary>
        void SetPrimeryFloatcodinglistCustomerPassed(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingCustomerPassed, customerID, coding);
        }

        /// <summary>
        /// Floating codings of the chosen customer into the combo of the cheque payment tab.
        /// </summary>
        void SetPrimeryFloatcodinglistPayCheck(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingPayCheck, customerID, coding);
        }
    }
}
