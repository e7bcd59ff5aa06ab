namespace AccountingDataContext
{
	/// <summary>
	/// Reports as stored in the event log's event ID. No file gives their numbers, so the members
	/// the callers use stand in order of first use with the C# default values.
	/// </summary>
	public enum EnumReport
	{
		Customer_Report_Group,
		Customer_Buy_Report_Service,
		Customer_Buy_Report_Computing,
		Customer_Buy_Report_Buy_Product,
		Customer_Buy_Report_Sell_Product,
		User_Act_Report_Group,
		St_Fac_By_St_Detail
	}
}
