/*
 * Maps a row of dbo.ReportFile, a stored report file with its name, title, description and several
 * nullable settings, to a LINQ to SQL entity. Every property setter compares the new value with
 * its backing field. On a difference it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name, which lets a DataContext track which ReportFile rows
 * must be updated. The class declares no associations, so Report_Referid and Report_USID are plain
 * nullable integers with no reference kept in step.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportFile")]
	public class ReportFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same empty-name args object serves every PropertyChanging raised by any ReportFile,
		/// so announcing a change costs no allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Private storage fields are the targets named in each Storage setting. Loading rows
		/// writes them directly, bypassing the setters and their events.
		/// </summary>
		private int _Report_ID;
		
		private string _Report_FileName;
		
		private string _Report_Title;
		
		private System.Nullable<bool> _Report_isDefault;
		
		private System.Nullable<int> _Report_Referid;
		
		private string _Report_Description;
		
		private System.Data.Linq.Binary _Report_File;
		
		private System.Nullable<int> _Report_USID;
		
		private System.Nullable<System.DateTime> _Report_DateSet;
		
		private System.Nullable<bool> _Report_Active;
		
		private System.Nullable<int> _Report_Pri;
		
		public ReportFile()
		{
		}
		
		/// <summary>
		/// Report_ID is generated by the database as an identity and read back after insert. A
		/// ReportFile created in code holds 0 here until SubmitChanges has inserted it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Report_ID
		{
			get
			{
				return this._Report_ID;
			}
			set
			{
				// The inequality test suppresses notifications for no-op assignments, so setting
				// the same id again leaves the entity unchanged in the eyes of change tracking.
				if ((this._Report_ID != value))
				{
					this.SendPropertyChanging();
					this._Report_ID = value;
					this.SendPropertyChanged("Report_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_FileName", DbType="NVarChar(MAX)")]
		public string Report_FileName
		{
			get
			{
				return this._Report_FileName;
			}
			set
			{
				if ((this._Report_FileName != value))
				{
					this.SendPropertyChanging();
					this._Report_FileName = value;
					this.SendPropertyChanged("Report_FileName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_Title", DbType="NVarChar(MAX)")]
		public string Report_Title
		{
			get
			{
				return this._Report_Title;
			}
			set
			{
				if ((this._Report_Title != value))
				{
					this.SendPropertyChanging();
					this._Report_Title = value;
					this.SendPropertyChanged("Report_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_isDefault", DbType="Bit")]
		public System.Nullable<bool> Report_isDefault
		{
			get
			{
				return this._Report_isDefault;
			}
			set
			{
				// Nullable<bool> gives three states, null, true and false, mirroring a nullable
				// Bit column. Going from null to false counts as a change and raises both events.
				if ((this._Report_isDefault != value))
				{
					this.SendPropertyChanging();
					this._Report_isDefault = value;
					this.SendPropertyChanged("Report_isDefault");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_Referid", DbType="Int")]
		public System.Nullable<int> Report_Referid
		{
			get
			{
				return this._Report_Referid;
			}
			set
			{
				if ((this._Report_Referid != value))
				{
					this.SendPropertyChanging();
					this._Report_Referid = value;
					this.SendPropertyChanged("Report_Referid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_Description", DbType="NVarChar(MAX)")]
		public string Report_Description
		{
			get
			{
				return this._Report_Description;
			}
			set
			{
				if ((this._Report_Description != value))
				{
					this.SendPropertyChanging();
					this._Report_Description = value;
					this.SendPropertyChanged("Report_Description");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this VarBinary(MAX) column out of the WHERE clause used for
		/// concurrency checks, so updates never compare the file's bytes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_File", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Report_File
		{
			get
			{
				return this._Report_File;
			}
			set
			{
				// Binary's inequality operator compares the byte contents, so swapping in an equal
				// copy of the file raises no events.
				if ((this._Report_File != value))
				{
					this.SendPropertyChanging();
					this._Report_File = value;
					this.SendPropertyChanged("Report_File");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_USID", DbType="Int")]
		public System.Nullable<int> Report_USID
		{
			get
			{
				return this._Report_USID;
			}
			set
			{
				if ((this._Report_USID != value))
				{
					this.SendPropertyChanging();
					this._Report_USID = value;
					this.SendPropertyChanged("Report_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Report_DateSet
		{
			get
			{
				return this._Report_DateSet;
			}
			set
			{
				// Lifted comparison on Nullable<DateTime>: two nulls are equal, and null against
				// any date differs, so the first real date assigned always raises events.
				if ((this._Report_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Report_DateSet = value;
					this.SendPropertyChanged("Report_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_Active", DbType="Bit")]
		public System.Nullable<bool> Report_Active
		{
			get
			{
				return this._Report_Active;
			}
			set
			{
				if ((this._Report_Active != value))
				{
					this.SendPropertyChanging();
					this._Report_Active = value;
					this.SendPropertyChanged("Report_Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Report_Pri", DbType="Int")]
		public System.Nullable<int> Report_Pri
		{
			get
			{
				return this._Report_Pri;
			}
			set
			{
				if ((this._Report_Pri != value))
				{
					this.SendPropertyChanging();
					this._Report_Pri = value;
					this.SendPropertyChanged("Report_Pri");
				}
			}
		}

		/// <summary>
		/// No handlers are attached by default. A DataContext tracking this entity subscribes to
		/// these to detect edits.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is overridable in a derived class. The null check keeps setters working when nobody
		/// listens, and the shared empty-name args mean PropertyChanging never says which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh PropertyChangedEventArgs is made per call from the setter's literal name, which
		/// must equal the property's name for bindings to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
