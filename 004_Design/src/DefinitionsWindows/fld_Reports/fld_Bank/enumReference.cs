namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
	/// <summary>
	/// Report/event codes the bank operation report loads its print templates under, checks
	/// access with and logs with.
	/// No numeric value for this code is written anywhere in the program, so the member is
	/// declared without one and takes the C# default numbering.
	/// </summary>
	public enum enumReference
	{
		Bank_Operation_Report
	}
}
