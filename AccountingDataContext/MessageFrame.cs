using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.MessageFrame. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.MessageFrame")]
	public partial class MessageFrame
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int FrameMessage_Id { get; set; }

		[Column]
		public DateTime? FrameMessage_DateSet { get; set; }

		[Column]
		public DateTime? FrameMessage_EditDateSet { get; set; }

		[Column]
		public string FrameMessage_Message { get; set; }

		[Column]
		public bool? FrameMessage_Recycle { get; set; }

		[Column]
		public string FrameMessage_Title { get; set; }

		[Column]
		public int? FrameMessage_UserId { get; set; }

		[Column]
		public int? FrameMessage_UserIdEdit { get; set; }
	}
}
