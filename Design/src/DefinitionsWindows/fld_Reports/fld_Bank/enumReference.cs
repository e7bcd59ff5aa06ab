namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
	/// <summary>
	/// Report/event codes the bank operation report loads its print templates under, checks access
	/// with and logs with. The code names no number for these: each has its own (2134), used for no
	/// other right or event; the event seed rows carry the same ids.
	/// </summary>
	public enum enumReference
	{
		Bank_Operation_Report = 2134
	}
}
