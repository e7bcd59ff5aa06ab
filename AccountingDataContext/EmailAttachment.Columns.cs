/*
 * Maps six more columns of EmailAttachment for LINQ to SQL: four nullable integers, a file path
 * string and the file's bytes. Each property names its private field as Storage, so rows loaded
 * from the database fill the fields without running the setters. An assignment from code runs a
 * setter that ignores an equal value. Otherwise the setter calls SendPropertyChanging, stores the
 * value, then calls SendPropertyChanged with the property's own name.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of EmailAttachment that the callers use beyond the original mapping.
	/// </summary>
	public partial class EmailAttachment
	{
		private int? _EmailAttachment_FileCategoryID;

		[Column(Storage="_EmailAttachment_FileCategoryID")]
		public int? EmailAttachment_FileCategoryID
		{
			get
			{
				return this._EmailAttachment_FileCategoryID;
			}
			set
			{
				// Both sides are int?, so null against null is equal and returns at once, while 3
				// against null goes through the calls.
				if (this._EmailAttachment_FileCategoryID != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileCategoryID = value;
					this.SendPropertyChanged("EmailAttachment_FileCategoryID");
				}
			}
		}

		/// <summary>
		/// This column is short? rather than int?, so assigning an int needs an explicit cast, and
		/// in an unchecked context a value such as 40000 wraps to -25536.
		/// </summary>
		private short? _EmailAttachment_FileType;

		[Column(Storage="_EmailAttachment_FileType")]
		public short? EmailAttachment_FileType
		{
			get
			{
				return this._EmailAttachment_FileType;
			}
			set
			{
				if (this._EmailAttachment_FileType != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileType = value;
					this.SendPropertyChanged("EmailAttachment_FileType");
				}
			}
		}

		private int? _EmailAttachment_FileID;

		[Column(Storage="_EmailAttachment_FileID")]
		public int? EmailAttachment_FileID
		{
			get
			{
				return this._EmailAttachment_FileID;
			}
			set
			{
				if (this._EmailAttachment_FileID != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileID = value;
					this.SendPropertyChanged("EmailAttachment_FileID");
				}
			}
		}

		private string _EmailAttachment_FilePath;

		[Column(Storage="_EmailAttachment_FilePath")]
		public string EmailAttachment_FilePath
		{
			get
			{
				return this._EmailAttachment_FilePath;
			}
			set
			{
				// String != compares text, not references, so an equal string raises no calls,
				// while null and "" count as different.
				if (this._EmailAttachment_FilePath != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FilePath = value;
					this.SendPropertyChanged("EmailAttachment_FilePath");
				}
			}
		}

		private int? _EmailAttachment_FileTitleID;

		[Column(Storage="_EmailAttachment_FileTitleID")]
		public int? EmailAttachment_FileTitleID
		{
			get
			{
				return this._EmailAttachment_FileTitleID;
			}
			set
			{
				if (this._EmailAttachment_FileTitleID != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileTitleID = value;
					this.SendPropertyChanged("EmailAttachment_FileTitleID");
				}
			}
		}

		private Binary _EmailAttachment_FileContent;

		/// <summary>
		/// UpdateCheck.Never keeps this large column out of the WHERE clause that LINQ to SQL
		/// builds for updates and deletes, so conflicts are detected from the other columns only.
		/// DbType gives the SQL type used for its parameter and for schema creation.
		/// </summary>
		[Column(Storage="_EmailAttachment_FileContent", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary EmailAttachment_FileContent
		{
			get
			{
				return this._EmailAttachment_FileContent;
			}
			set
			{
				if (this._EmailAttachment_FileContent != value)
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileContent = value;
					this.SendPropertyChanged("EmailAttachment_FileContent");
				}
			}
		}
	}
}
