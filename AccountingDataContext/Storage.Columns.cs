/*
 * Adds four mapped columns to the partial Storage entity, each a nullable or string property over
 * a private field. Each setter raises the class's change notifications only when the new value
 * differs. The Column attributes give no Name or DbType, so LINQ to SQL maps each property to the
 * column of the same name, typed from its CLR type.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of Storage that the callers use beyond the original mapping.
	/// </summary>
	public partial class Storage
	{
		/// <summary>
		/// Nullable, so the column holds NULL as a third state beside true and false.
		/// </summary>
		private bool? _Storage_Arzesh;

		[Column(Storage="_Storage_Arzesh")]
		public bool? Storage_Arzesh
		{
			get
			{
				return this._Storage_Arzesh;
			}
			set
			{
				// Null and false are unequal under bool? comparison, so switching between them
				// raises both notifications.
				if (this._Storage_Arzesh != value)
				{
					this.SendPropertyChanging();
					this._Storage_Arzesh = value;
					this.SendPropertyChanged("Storage_Arzesh");
				}
			}
		}

		private int? _Storage_BranchsID;

		[Column(Storage="_Storage_BranchsID")]
		public int? Storage_BranchsID
		{
			get
			{
				return this._Storage_BranchsID;
			}
			set
			{
				if (this._Storage_BranchsID != value)
				{
					this.SendPropertyChanging();
					this._Storage_BranchsID = value;
					this.SendPropertyChanged("Storage_BranchsID");
				}
			}
		}

		private string _Storage_Code;

		[Column(Storage="_Storage_Code")]
		public string Storage_Code
		{
			get
			{
				return this._Storage_Code;
			}
			set
			{
				if (this._Storage_Code != value)
				{
					this.SendPropertyChanging();
					this._Storage_Code = value;
					this.SendPropertyChanged("Storage_Code");
				}
			}
		}

		private string _Storage_Title;

		[Column(Storage="_Storage_Title")]
		public string Storage_Title
		{
			get
			{
				return this._Storage_Title;
			}
			set
			{
				if (this._Storage_Title != value)
				{
					this.SendPropertyChanging();
					this._Storage_Title = value;
					this.SendPropertyChanged("Storage_Title");
				}
			}
		}
	}
}
