namespace Design.DefinitionsWindows.fld_Definitions.fld_Cheque
{
    /// <summary>
    /// Row of the cheque-state list in winChequeState: a CheckStates row's id and title.
    /// </summary>
    public class csChequeState
    {
        public int StateId { get; set; }

        public string StateName { get; set; }
    }
}
