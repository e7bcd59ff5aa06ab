using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ChatHistory. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.ChatHistory")]
	public partial class ChatHistory
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public DateTime? CreateDate { get; set; }

		[Column]
		public bool? IsWall { get; set; }

		[Column]
		public string Message { get; set; }

		[Column]
		public DateTime? MessageDate { get; set; }

		[Column]
		public int? ReceiverUserID { get; set; }

		[Column]
		public string SystemIPAddress { get; set; }

		[Column]
		public string SystemMacAddress { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public string UserName { get; set; }

		[Column]
		public string WindowsUserName { get; set; }

		[Column]
		public int? ChatHistoryID { get; set; }
	}
}
