namespace AccountingDataContext
{
	/// <summary>
	/// User events as stored in the event log's event ID. No file gives their numbers, so the
	/// members the callers use stand in order of first use with the C# default values.
	/// </summary>
	public enum EnumUserEvent
	{
		Print_Factor,
		Edit_Factor,
		Insert_Factor,
		Delete_Factor,
		حداقل_فروش_محصول
	}
}
