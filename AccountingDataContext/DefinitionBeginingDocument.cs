/*
 * Maps one row of dbo.DefinitionBeginingDocument for LINQ to SQL: an identity key, several
 * nullable integer keys, Money amounts, text, type and recycle columns, and the set of
 * SubSerialBegining rows linked to this document. Each property setter compares with the stored
 * field and, only on a difference, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. None of the integer keys is backed by an association,
 * so they can be set freely; only SubSerialBeginings ties this class to another entity, through
 * attach and detach callbacks that keep each child's back-reference in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DefinitionBeginingDocument")]
	public class DefinitionBeginingDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance serves all PropertyChanging calls, so a listener must wait for
		/// PropertyChanged to learn which property changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DefinitionBeginingDocument_ID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_CustomerID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_ProductID;
		
		private System.Nullable<decimal> _DefinitionBeginingDocument_Debtor;
		
		private System.Nullable<decimal> _DefinitionBeginingDocument_Creditor;
		
		private string _DefinitionBeginingDocument_Description;
		
		private System.Nullable<decimal> _DefinitionBeginingDocument_Count;
		
		private System.Nullable<int> _DefinitionBeginingDocument_UnitID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_StoreID;
		
		private System.Nullable<decimal> _DefinitionBeginingDocument_FeeAmount;
		
		private System.Nullable<decimal> _DefinitionBeginingDocument_TotalAmount;
		
		private System.Nullable<int> _DefinitionBeginingDocument_CashID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_BankID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_Type;
		
		private string _DefinitionBeginingDocument_Name;
		
		private System.Nullable<int> _DefinitionBeginingDocument_Refer;
		
		private System.Nullable<bool> _DefinitionBeginingDocument_Recycle;
		
		private System.Nullable<System.DateTime> _DefinitionBeginingDocument_RecycleDateSet;
		
		private System.Nullable<int> _DefinitionBeginingDocument_RecycleUSID;
		
		private System.Nullable<int> _DefinitionBeginingDocument_TypeSecond;
		
		private EntitySet<SubSerialBegining> _SubSerialBeginings;

		public DefinitionBeginingDocument()
		{
			// The callbacks make adding or removing a child set that child's
			// DefinitionBeginingDocument reference to this document or to null.
			this._SubSerialBeginings = new EntitySet<SubSerialBegining>(new Action<SubSerialBegining>(this.attach_SubSerialBeginings), new Action<SubSerialBegining>(this.detach_SubSerialBeginings));
		}
		
		/// <summary>
		/// Identity column filled by the database; AutoSync.OnInsert copies the generated value
		/// back after insert, so a new object reads 0 until its insert has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DefinitionBeginingDocument_ID
		{
			get
			{
				return this._DefinitionBeginingDocument_ID;
			}
			set
			{
				// Equal values return early, so writing the same ID twice raises no events and
				// marks nothing as changed.
				if ((this._DefinitionBeginingDocument_ID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_ID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_ID");
				}
			}
		}
		
		/// <summary>
		/// Plain column with no mapped association, so unlike the customer key in CustomerTell
		/// there is no reference check before the write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_CustomerID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_CustomerID
		{
			get
			{
				return this._DefinitionBeginingDocument_CustomerID;
			}
			set
			{
				// int? comparison: null versus null counts as equal, while null versus 3 or 3
				// versus 4 differ and go on to the notifications.
				if ((this._DefinitionBeginingDocument_CustomerID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_CustomerID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_ProductID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_ProductID
		{
			get
			{
				return this._DefinitionBeginingDocument_ProductID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_ProductID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_ProductID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Debtor", DbType="Money")]
		public System.Nullable<decimal> DefinitionBeginingDocument_Debtor
		{
			get
			{
				return this._DefinitionBeginingDocument_Debtor;
			}
			set
			{
				// Decimal comparison ignores scale, so setting 5.00 when 5.0 is stored counts as
				// equal and raises no events.
				if ((this._DefinitionBeginingDocument_Debtor != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Debtor = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Debtor");
				}
			}
		}
		
		/// <summary>
		/// Debtor and Creditor are separate nullable columns; neither setter checks the other, so
		/// both may hold values at once.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Creditor", DbType="Money")]
		public System.Nullable<decimal> DefinitionBeginingDocument_Creditor
		{
			get
			{
				return this._DefinitionBeginingDocument_Creditor;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Creditor != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Creditor = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Creditor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Description", DbType="NVarChar(MAX)")]
		public string DefinitionBeginingDocument_Description
		{
			get
			{
				return this._DefinitionBeginingDocument_Description;
			}
			set
			{
				// String inequality compares content, so null and an empty string differ and
				// switching between them raises both events.
				if ((this._DefinitionBeginingDocument_Description != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Description = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Description");
				}
			}
		}
		
		/// <summary>
		/// Count is mapped to a Money column like the amounts, so it holds a fractional decimal
		/// such as 2.5 rather than an integer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Count", DbType="Money")]
		public System.Nullable<decimal> DefinitionBeginingDocument_Count
		{
			get
			{
				return this._DefinitionBeginingDocument_Count;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Count != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Count = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_UnitID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_UnitID
		{
			get
			{
				return this._DefinitionBeginingDocument_UnitID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_UnitID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_UnitID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_UnitID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_StoreID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_StoreID
		{
			get
			{
				return this._DefinitionBeginingDocument_StoreID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_StoreID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_StoreID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> DefinitionBeginingDocument_FeeAmount
		{
			get
			{
				return this._DefinitionBeginingDocument_FeeAmount;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_FeeAmount != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_FeeAmount = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_FeeAmount");
				}
			}
		}
		
		/// <summary>
		/// FeeAmount and TotalAmount are stored as given; nothing here derives the total from count
		/// and fee, so any relation between them is up to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> DefinitionBeginingDocument_TotalAmount
		{
			get
			{
				return this._DefinitionBeginingDocument_TotalAmount;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_TotalAmount = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_TotalAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_CashID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_CashID
		{
			get
			{
				return this._DefinitionBeginingDocument_CashID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_CashID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_CashID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_CashID");
				}
			}
		}
		
		/// <summary>
		/// Cash and bank keys are independent nullable columns; both, either or neither may be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_BankID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_BankID
		{
			get
			{
				return this._DefinitionBeginingDocument_BankID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_BankID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_BankID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_BankID");
				}
			}
		}
		
		/// <summary>
		/// Type and TypeSecond are separate nullable integers with no range check here; any int,
		/// negatives included, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Type", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_Type
		{
			get
			{
				return this._DefinitionBeginingDocument_Type;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Type != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Type = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Type");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) sets no fixed length, and the setter checks none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Name", DbType="NVarChar(MAX)")]
		public string DefinitionBeginingDocument_Name
		{
			get
			{
				return this._DefinitionBeginingDocument_Name;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Name != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Name = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Name");
				}
			}
		}
		
		/// <summary>
		/// Refer is a plain nullable int; no association maps it to another row, so no key check
		/// happens.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Refer", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_Refer
		{
			get
			{
				return this._DefinitionBeginingDocument_Refer;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Refer != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Refer = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Refer");
				}
			}
		}
		
		/// <summary>
		/// bool? has three states: changing null to false counts as a difference and raises the
		/// events, while false to false does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_Recycle", DbType="Bit")]
		public System.Nullable<bool> DefinitionBeginingDocument_Recycle
		{
			get
			{
				return this._DefinitionBeginingDocument_Recycle;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_Recycle != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_Recycle = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_Recycle");
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only, so two values that differ only in DateTimeKind
		/// count as equal and raise no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DefinitionBeginingDocument_RecycleDateSet
		{
			get
			{
				return this._DefinitionBeginingDocument_RecycleDateSet;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_RecycleDateSet = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_RecycleDateSet");
				}
			}
		}
		
		/// <summary>
		/// Setting this does not touch Recycle or RecycleDateSet; each of the three columns has to
		/// be set on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_RecycleUSID
		{
			get
			{
				return this._DefinitionBeginingDocument_RecycleUSID;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_RecycleUSID = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefinitionBeginingDocument_TypeSecond", DbType="Int")]
		public System.Nullable<int> DefinitionBeginingDocument_TypeSecond
		{
			get
			{
				return this._DefinitionBeginingDocument_TypeSecond;
			}
			set
			{
				if ((this._DefinitionBeginingDocument_TypeSecond != value))
				{
					this.SendPropertyChanging();
					this._DefinitionBeginingDocument_TypeSecond = value;
					this.SendPropertyChanged("DefinitionBeginingDocument_TypeSecond");
				}
			}
		}
		
		/// <summary>
		/// ThisKey is this document's ID and OtherKey the child's SubSerialBegining_FactorDetailID,
		/// so the set holds rows whose FactorDetailID equals DefinitionBeginingDocument_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DefinitionBeginingDocument_SubSerialBegining", Storage="_SubSerialBeginings", ThisKey="DefinitionBeginingDocument_ID", OtherKey="SubSerialBegining_FactorDetailID")]
		public EntitySet<SubSerialBegining> SubSerialBeginings
		{
			get
			{
				return this._SubSerialBeginings;
			}
			set
			{
				// The existing set keeps its identity; its contents are swapped, so each removed
				// child passes through detach and each new one through attach.
				this._SubSerialBeginings.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the event field is null and nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is made per call, carrying the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_SubSerialBeginings(SubSerialBegining entity)
		{
			// Changing is raised on this document before the child's back-reference is pointed at
			// it.
			this.SendPropertyChanging();
			entity.DefinitionBeginingDocument = this;
		}
		
		private void detach_SubSerialBeginings(SubSerialBegining entity)
		{
			this.SendPropertyChanging();
			// Sets the child's reference to null so it no longer points at this document after
			// leaving the set.
			entity.DefinitionBeginingDocument = null;
		}
	}
}
