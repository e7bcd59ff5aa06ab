namespace AccountingDataContext.Enums
{
	/// <summary>
	/// Currencies by their ID. 1 is the rial, the home currency: amounts in any currency with a
	/// greater ID are multiplied by its rate to give rials.
	/// </summary>
	public enum CoreCoreCurrencyEnum
	{
		Rial = 1
	}
}
