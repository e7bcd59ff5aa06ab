using System;

namespace SmarterDB.CodeProject.DataEntry {
	/// <summary>
	/// This enum is used for specifying the error processing
	/// to the numbers that are supplied to the
	/// NumericTextBox
	/// </summary>
	public enum ValueTypes
	{
		/// <summary>
		/// First member, so it has value zero and is the default of any ValueTypes field.
		/// </summary>
		NoNumeric,
		Integer,
		Double
	}
}
