namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// A pair built per installment plan by BastanHesab_Aghsat.Transfer: the plan id and the sum
    /// of its remaining amounts.
    /// </summary>
    public class cn<T1, T2>
    {
        public cn(T1 _installment_ID, T2 _remain)
        {
            installment_ID = _installment_ID;
            remain = _remain;
        }

        public T1 installment_ID { get; set; }
        public T2 remain { get; set; }
    }
}
