/*
 * Maps each row of the dbo.Installment table to an Installment object for LINQ to SQL. Every
 * column has a private field and a property whose setter acts only when the new value differs: it
 * calls an On...Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged
 * with the property name, then calls an On...Changed hook. A DataContext tracking the object
 * learns of edits through these two events. The Customer setter keeps the Customer reference and
 * the Installment_CustomerID column in step. The attach and detach callbacks on the
 * InstallmentDetails collection set or clear each detail's back-reference as it is added or
 * removed.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Installment")]
	public partial class Installment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every Installment and every property. The changing event
		/// therefore always carries an empty property name, so a listener learns only that this
		/// object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key. It stays at the int default of 0 on a new object until the row is inserted
		/// and the identity value is read back (see the column attribute on Installment_ID).
		/// </summary>
		private int _Installment_ID;
		
		/// <summary>
		/// Foreign key behind the Customer reference. The Customer setter writes this field
		/// directly; the Installment_CustomerID property writes it only while that reference is
		/// neither loaded nor assigned.
		/// </summary>
		private System.Nullable<int> _Installment_CustomerID;
		
		private System.Nullable<int> _Installment_FactorID;
		
		/// <summary>
		/// This and the other decimal fields mapped with DbType Money (PrePayment, ProfitPercent,
		/// Amount, FishID) are stored in SQL Money columns, which keep four decimal places.
		/// </summary>
		private System.Nullable<decimal> _Installment_TotalAmount;
		
		private System.Nullable<int> _Installment_ClearingType;
		
		private System.Nullable<int> _Installment_idRecivePrePayment;
		
		private System.Nullable<decimal> _Installment_PrePayment;
		
		private System.Nullable<decimal> _Installment_ProfitPercent;

		private System.Nullable<int> _Installment_Count;

		private System.Nullable<decimal> _Installment_Amount;
		
		/// <summary>
		/// Mapped to a SQL Date column, so any time of day held here is not kept once the row is
		/// saved.
		/// </summary>
		private System.Nullable<System.DateTime> _Installment_FirstDate;

		private System.Nullable<System.DateTime> _Installment_DateSet;
		
		private System.Nullable<int> _Installment_USID;
		
		/// <summary>
		/// The nullable bool columns map to Bit and have three states: true, false, and null for a
		/// NULL column.
		/// </summary>
		private System.Nullable<bool> _Installment_Recycle;
		
		private System.Nullable<System.DateTime> _Installment_RecycleDateSet;
		
		private System.Nullable<int> _Installment_RecycleUSID;
		
		private System.Nullable<int> _Installment_EditID;

		private System.Nullable<int> _Installment_Rond;

		/// <summary>
		/// The two sponsor ids are plain nullable ints with no association declared. Setting them
		/// neither checks nor loads any Customer, unlike _Installment_CustomerID.
		/// </summary>
		private System.Nullable<int> _Installment_CustomerSpansorId1;
		
		private System.Nullable<int> _Installment_CustomerSpansorId2;
		
		/// <summary>
		/// The string columns map to NVarChar(MAX), and no length or content check is made here.
		/// </summary>
		private string _Installment_SpansorName1;
		
		private string _Installment_SpansorTel1;
		
		private string _Installment_SpansorAdress1;
		
		private string _Installment_SpansorName2;
		
		private string _Installment_SpansorTel2;
		
		private string _Installment_SpansorAdress2;

		private System.Nullable<bool> _Installment_TasvieKamel;
		
		private System.Nullable<bool> _Installment_isFinal;
		
		/// <summary>
		/// Although its name ends in ID, this field is a nullable decimal mapped to a Money column,
		/// not an int like the other id fields.
		/// </summary>
		private System.Nullable<decimal> _Installment_FishID;
		
		private System.Nullable<int> _Installment_DocumentID;
		
		private string _Installment_Description;
		
		/// <summary>
		/// Child InstallmentDetail rows, linked by InstallmentDetail_InstallmentID =
		/// Installment_ID. The constructor wires this set to attach_InstallmentDetails and
		/// detach_InstallmentDetails.
		/// </summary>
		private EntitySet<InstallmentDetail> _InstallmentDetails;
		
		/// <summary>
		/// Holds the related Customer. Its default value is neither loaded nor assigned, and that
		/// state decides whether Installment_CustomerID may still be set directly.
		/// </summary>
		private EntityRef<Customer> _Customer;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial method hooks. A partial method with no implementing declaration is dropped
    /// together with every call to it, so each On...Changing and On...Changed call costs nothing
    /// unless implemented. Each Changing hook receives the new value before the field is written.
    /// </summary>
    partial void OnCreated();
    partial void OnInstallment_IDChanging(int value);
    partial void OnInstallment_IDChanged();
    partial void OnInstallment_CustomerIDChanging(System.Nullable<int> value);
    partial void OnInstallment_CustomerIDChanged();
    partial void OnInstallment_FactorIDChanging(System.Nullable<int> value);
    partial void OnInstallment_FactorIDChanged();
    partial void OnInstallment_TotalAmountChanging(System.Nullable<decimal> value);
    partial void OnInstallment_TotalAmountChanged();
    partial void OnInstallment_ClearingTypeChanging(System.Nullable<int> value);
    partial void OnInstallment_ClearingTypeChanged();
    partial void OnInstallment_idRecivePrePaymentChanging(System.Nullable<int> value);
    partial void OnInstallment_idRecivePrePaymentChanged();
    partial void OnInstallment_PrePaymentChanging(System.Nullable<decimal> value);
    partial void OnInstallment_PrePaymentChanged();
    partial void OnInstallment_ProfitPercentChanging(System.Nullable<decimal> value);
    partial void OnInstallment_ProfitPercentChanged();
    partial void OnInstallment_CountChanging(System.Nullable<int> value);
    partial void OnInstallment_CountChanged();
    partial void OnInstallment_AmountChanging(System.Nullable<decimal> value);
    partial void OnInstallment_AmountChanged();
    partial void OnInstallment_FirstDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallment_FirstDateChanged();
    partial void OnInstallment_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallment_DateSetChanged();
    partial void OnInstallment_USIDChanging(System.Nullable<int> value);
    partial void OnInstallment_USIDChanged();
    partial void OnInstallment_RecycleChanging(System.Nullable<bool> value);
    partial void OnInstallment_RecycleChanged();
    partial void OnInstallment_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallment_RecycleDateSetChanged();
    partial void OnInstallment_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnInstallment_RecycleUSIDChanged();
    partial void OnInstallment_EditIDChanging(System.Nullable<int> value);
    partial void OnInstallment_EditIDChanged();
    partial void OnInstallment_RondChanging(System.Nullable<int> value);
    partial void OnInstallment_RondChanged();
    partial void OnInstallment_CustomerSpansorId1Changing(System.Nullable<int> value);
    partial void OnInstallment_CustomerSpansorId1Changed();
    partial void OnInstallment_CustomerSpansorId2Changing(System.Nullable<int> value);
    partial void OnInstallment_CustomerSpansorId2Changed();
    partial void OnInstallment_SpansorName1Changing(string value);
    partial void OnInstallment_SpansorName1Changed();
    partial void OnInstallment_SpansorTel1Changing(string value);
    partial void OnInstallment_SpansorTel1Changed();
    partial void OnInstallment_SpansorAdress1Changing(string value);
    partial void OnInstallment_SpansorAdress1Changed();
    partial void OnInstallment_SpansorName2Changing(string value);
    partial void OnInstallment_SpansorName2Changed();
    partial void OnInstallment_SpansorTel2Changing(string value);
    partial void OnInstallment_SpansorTel2Changed();
    partial void OnInstallment_SpansorAdress2Changing(string value);
    partial void OnInstallment_SpansorAdress2Changed();
    partial void OnInstallment_TasvieKamelChanging(System.Nullable<bool> value);
    partial void OnInstallment_TasvieKamelChanged();
    partial void OnInstallment_isFinalChanging(System.Nullable<bool> value);
    partial void OnInstallment_isFinalChanged();
    partial void OnInstallment_FishIDChanging(System.Nullable<decimal> value);
    partial void OnInstallment_FishIDChanged();
    partial void OnInstallment_DocumentIDChanging(System.Nullable<int> value);
    partial void OnInstallment_DocumentIDChanged();
    partial void OnInstallment_DescriptionChanging(string value);
    partial void OnInstallment_DescriptionChanged();
    #endregion
		
		/// <summary>
		/// Creates the details set with the attach/detach callbacks so that adding or removing a
		/// detail updates that detail's Installment reference. The Customer reference starts empty,
		/// and OnCreated runs last so a hook sees both members initialised.
		/// </summary>
		public Installment()
		{
			this._InstallmentDetails = new EntitySet<InstallmentDetail>(new Action<InstallmentDetail>(this.attach_InstallmentDetails), new Action<InstallmentDetail>(this.detach_InstallmentDetails));
			this._Customer = default(EntityRef<Customer>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key. With IsDbGenerated and AutoSync.OnInsert, LINQ
		/// to SQL writes the new value into _Installment_ID after an insert. Assigning it yourself
		/// before insert has no effect on the value the database chooses.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Installment_ID
		{
			get
			{
				return this._Installment_ID;
			}
			set
			{
				// For the nullable properties, != is the lifted comparison: null against null
				// counts as equal and raises no events, while null against 5 counts as different.
				// Example: setting 5 twice raises the events only the first time.
				if ((this._Installment_ID != value))
				{
					this.OnInstallment_IDChanging(value);
					this.SendPropertyChanging();
					this._Installment_ID = value;
					this.SendPropertyChanged("Installment_ID");
					this.OnInstallment_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_CustomerID", DbType="Int")]
		public System.Nullable<int> Installment_CustomerID
		{
			get
			{
				return this._Installment_CustomerID;
			}
			set
			{
				if ((this._Installment_CustomerID != value))
				{
					// Once the Customer reference has been loaded or assigned, the key can only
					// change through the Customer property; setting a different id here throws
					// ForeignKeyReferenceAlreadyHasValueException. Setting the same id does not
					// throw, because the inequality check above runs first.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// For this key the hook runs only after the foreign-key check passes, so it is
					// never called for a change that will throw.
					this.OnInstallment_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_CustomerID = value;
					this.SendPropertyChanged("Installment_CustomerID");
					this.OnInstallment_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_FactorID", DbType="Int")]
		public System.Nullable<int> Installment_FactorID
		{
			get
			{
				return this._Installment_FactorID;
			}
			set
			{
				// This and the other plain columns below have no association guard; the setter
				// only compares, notifies and stores.
				if ((this._Installment_FactorID != value))
				{
					this.OnInstallment_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_FactorID = value;
					this.SendPropertyChanged("Installment_FactorID");
					this.OnInstallment_FactorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> Installment_TotalAmount
		{
			get
			{
				return this._Installment_TotalAmount;
			}
			set
			{
				if ((this._Installment_TotalAmount != value))
				{
					this.OnInstallment_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._Installment_TotalAmount = value;
					this.SendPropertyChanged("Installment_TotalAmount");
					this.OnInstallment_TotalAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_ClearingType", DbType="Int")]
		public System.Nullable<int> Installment_ClearingType
		{
			get
			{
				return this._Installment_ClearingType;
			}
			set
			{
				if ((this._Installment_ClearingType != value))
				{
					this.OnInstallment_ClearingTypeChanging(value);
					this.SendPropertyChanging();
					this._Installment_ClearingType = value;
					this.SendPropertyChanged("Installment_ClearingType");
					this.OnInstallment_ClearingTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_idRecivePrePayment", DbType="Int")]
		public System.Nullable<int> Installment_idRecivePrePayment
		{
			get
			{
				return this._Installment_idRecivePrePayment;
			}
			set
			{
				if ((this._Installment_idRecivePrePayment != value))
				{
					this.OnInstallment_idRecivePrePaymentChanging(value);
					this.SendPropertyChanging();
					this._Installment_idRecivePrePayment = value;
					this.SendPropertyChanged("Installment_idRecivePrePayment");
					this.OnInstallment_idRecivePrePaymentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_PrePayment", DbType="Money")]
		public System.Nullable<decimal> Installment_PrePayment
		{
			get
			{
				return this._Installment_PrePayment;
			}
			set
			{
				if ((this._Installment_PrePayment != value))
				{
					this.OnInstallment_PrePaymentChanging(value);
					this.SendPropertyChanging();
					this._Installment_PrePayment = value;
					this.SendPropertyChanged("Installment_PrePayment");
					this.OnInstallment_PrePaymentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_ProfitPercent", DbType="Money")]
		public System.Nullable<decimal> Installment_ProfitPercent
		{
			get
			{
				return this._Installment_ProfitPercent;
			}
			set
			{
				if ((this._Installment_ProfitPercent != value))
				{
					this.OnInstallment_ProfitPercentChanging(value);
					this.SendPropertyChanging();
					this._Installment_ProfitPercent = value;
					this.SendPropertyChanged("Installment_ProfitPercent");
					this.OnInstallment_ProfitPercentChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Installment_Count", DbType = "Int")]
		public System.Nullable<int> Installment_Count
		{
			get
			{
				return this._Installment_Count;
			}
			set
			{
				if ((this._Installment_Count != value))
				{
					this.OnInstallment_CountChanging(value);
					this.SendPropertyChanging();
					this._Installment_Count = value;
					this.SendPropertyChanged("Installment_Count");
					this.OnInstallment_CountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_Amount", DbType="Money")]
		public System.Nullable<decimal> Installment_Amount
		{
			get
			{
				return this._Installment_Amount;
			}
			set
			{
				if ((this._Installment_Amount != value))
				{
					this.OnInstallment_AmountChanging(value);
					this.SendPropertyChanging();
					this._Installment_Amount = value;
					this.SendPropertyChanged("Installment_Amount");
					this.OnInstallment_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_FirstDate", DbType="Date")]
		public System.Nullable<System.DateTime> Installment_FirstDate
		{
			get
			{
				return this._Installment_FirstDate;
			}
			set
			{
				// DateTime? comparison here covers the full date and time, so changing only the
				// time of day still raises both events, even though the Date column will not keep
				// it.
				if ((this._Installment_FirstDate != value))
				{
					this.OnInstallment_FirstDateChanging(value);
					this.SendPropertyChanging();
					this._Installment_FirstDate = value;
					this.SendPropertyChanged("Installment_FirstDate");
					this.OnInstallment_FirstDateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Installment_DateSet
		{
			get
			{
				return this._Installment_DateSet;
			}
			set
			{
				if ((this._Installment_DateSet != value))
				{
					this.OnInstallment_DateSetChanging(value);
					this.SendPropertyChanging();
					this._Installment_DateSet = value;
					this.SendPropertyChanged("Installment_DateSet");
					this.OnInstallment_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_USID", DbType="Int")]
		public System.Nullable<int> Installment_USID
		{
			get
			{
				return this._Installment_USID;
			}
			set
			{
				if ((this._Installment_USID != value))
				{
					this.OnInstallment_USIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_USID = value;
					this.SendPropertyChanged("Installment_USID");
					this.OnInstallment_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_Recycle", DbType="Bit")]
		public System.Nullable<bool> Installment_Recycle
		{
			get
			{
				return this._Installment_Recycle;
			}
			set
			{
				if ((this._Installment_Recycle != value))
				{
					this.OnInstallment_RecycleChanging(value);
					this.SendPropertyChanging();
					this._Installment_Recycle = value;
					this.SendPropertyChanged("Installment_Recycle");
					this.OnInstallment_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Installment_RecycleDateSet
		{
			get
			{
				return this._Installment_RecycleDateSet;
			}
			set
			{
				if ((this._Installment_RecycleDateSet != value))
				{
					this.OnInstallment_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._Installment_RecycleDateSet = value;
					this.SendPropertyChanged("Installment_RecycleDateSet");
					this.OnInstallment_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Installment_RecycleUSID
		{
			get
			{
				return this._Installment_RecycleUSID;
			}
			set
			{
				if ((this._Installment_RecycleUSID != value))
				{
					this.OnInstallment_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_RecycleUSID = value;
					this.SendPropertyChanged("Installment_RecycleUSID");
					this.OnInstallment_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_EditID", DbType="Int")]
		public System.Nullable<int> Installment_EditID
		{
			get
			{
				return this._Installment_EditID;
			}
			set
			{
				if ((this._Installment_EditID != value))
				{
					this.OnInstallment_EditIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_EditID = value;
					this.SendPropertyChanged("Installment_EditID");
					this.OnInstallment_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_Rond", DbType="Int")]
		public System.Nullable<int> Installment_Rond
		{
			get
			{
				return this._Installment_Rond;
			}
			set
			{
				if ((this._Installment_Rond != value))
				{
					this.OnInstallment_RondChanging(value);
					this.SendPropertyChanging();
					this._Installment_Rond = value;
					this.SendPropertyChanged("Installment_Rond");
					this.OnInstallment_RondChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_CustomerSpansorId1", DbType="Int")]
		public System.Nullable<int> Installment_CustomerSpansorId1
		{
			get
			{
				return this._Installment_CustomerSpansorId1;
			}
			set
			{
				if ((this._Installment_CustomerSpansorId1 != value))
				{
					this.OnInstallment_CustomerSpansorId1Changing(value);
					this.SendPropertyChanging();
					this._Installment_CustomerSpansorId1 = value;
					this.SendPropertyChanged("Installment_CustomerSpansorId1");
					this.OnInstallment_CustomerSpansorId1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_CustomerSpansorId2", DbType="Int")]
		public System.Nullable<int> Installment_CustomerSpansorId2
		{
			get
			{
				return this._Installment_CustomerSpansorId2;
			}
			set
			{
				if ((this._Installment_CustomerSpansorId2 != value))
				{
					this.OnInstallment_CustomerSpansorId2Changing(value);
					this.SendPropertyChanging();
					this._Installment_CustomerSpansorId2 = value;
					this.SendPropertyChanged("Installment_CustomerSpansorId2");
					this.OnInstallment_CustomerSpansorId2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorName1", DbType="NVarChar(MAX)")]
		public string Installment_SpansorName1
		{
			get
			{
				return this._Installment_SpansorName1;
			}
			set
			{
				// String != compares text, not references, so assigning an equal string from
				// another source raises no events; null and an empty string count as different.
				if ((this._Installment_SpansorName1 != value))
				{
					this.OnInstallment_SpansorName1Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorName1 = value;
					this.SendPropertyChanged("Installment_SpansorName1");
					this.OnInstallment_SpansorName1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorTel1", DbType="NVarChar(MAX)")]
		public string Installment_SpansorTel1
		{
			get
			{
				return this._Installment_SpansorTel1;
			}
			set
			{
				if ((this._Installment_SpansorTel1 != value))
				{
					this.OnInstallment_SpansorTel1Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorTel1 = value;
					this.SendPropertyChanged("Installment_SpansorTel1");
					this.OnInstallment_SpansorTel1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorAdress1", DbType="NVarChar(MAX)")]
		public string Installment_SpansorAdress1
		{
			get
			{
				return this._Installment_SpansorAdress1;
			}
			set
			{
				if ((this._Installment_SpansorAdress1 != value))
				{
					this.OnInstallment_SpansorAdress1Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorAdress1 = value;
					this.SendPropertyChanged("Installment_SpansorAdress1");
					this.OnInstallment_SpansorAdress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorName2", DbType="NVarChar(MAX)")]
		public string Installment_SpansorName2
		{
			get
			{
				return this._Installment_SpansorName2;
			}
			set
			{
				if ((this._Installment_SpansorName2 != value))
				{
					this.OnInstallment_SpansorName2Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorName2 = value;
					this.SendPropertyChanged("Installment_SpansorName2");
					this.OnInstallment_SpansorName2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorTel2", DbType="NVarChar(MAX)")]
		public string Installment_SpansorTel2
		{
			get
			{
				return this._Installment_SpansorTel2;
			}
			set
			{
				if ((this._Installment_SpansorTel2 != value))
				{
					this.OnInstallment_SpansorTel2Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorTel2 = value;
					this.SendPropertyChanged("Installment_SpansorTel2");
					this.OnInstallment_SpansorTel2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_SpansorAdress2", DbType="NVarChar(MAX)")]
		public string Installment_SpansorAdress2
		{
			get
			{
				return this._Installment_SpansorAdress2;
			}
			set
			{
				if ((this._Installment_SpansorAdress2 != value))
				{
					this.OnInstallment_SpansorAdress2Changing(value);
					this.SendPropertyChanging();
					this._Installment_SpansorAdress2 = value;
					this.SendPropertyChanged("Installment_SpansorAdress2");
					this.OnInstallment_SpansorAdress2Changed();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_TasvieKamel", DbType="Bit")]
		public System.Nullable<bool> Installment_TasvieKamel
		{
			get
			{
				return this._Installment_TasvieKamel;
			}
			set
			{
				if ((this._Installment_TasvieKamel != value))
				{
					this.OnInstallment_TasvieKamelChanging(value);
					this.SendPropertyChanging();
					this._Installment_TasvieKamel = value;
					this.SendPropertyChanged("Installment_TasvieKamel");
					this.OnInstallment_TasvieKamelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_isFinal", DbType="Bit")]
		public System.Nullable<bool> Installment_isFinal
		{
			get
			{
				return this._Installment_isFinal;
			}
			set
			{
				if ((this._Installment_isFinal != value))
				{
					this.OnInstallment_isFinalChanging(value);
					this.SendPropertyChanging();
					this._Installment_isFinal = value;
					this.SendPropertyChanged("Installment_isFinal");
					this.OnInstallment_isFinalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_FishID", DbType="Money")]
		public System.Nullable<decimal> Installment_FishID
		{
			get
			{
				return this._Installment_FishID;
			}
			set
			{
				if ((this._Installment_FishID != value))
				{
					this.OnInstallment_FishIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_FishID = value;
					this.SendPropertyChanged("Installment_FishID");
					this.OnInstallment_FishIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_DocumentID", DbType="Int")]
		public System.Nullable<int> Installment_DocumentID
		{
			get
			{
				return this._Installment_DocumentID;
			}
			set
			{
				if ((this._Installment_DocumentID != value))
				{
					this.OnInstallment_DocumentIDChanging(value);
					this.SendPropertyChanging();
					this._Installment_DocumentID = value;
					this.SendPropertyChanged("Installment_DocumentID");
					this.OnInstallment_DocumentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_Description", DbType="NVarChar(MAX)")]
		public string Installment_Description
		{
			get
			{
				return this._Installment_Description;
			}
			set
			{
				if ((this._Installment_Description != value))
				{
					this.OnInstallment_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._Installment_Description = value;
					this.SendPropertyChanged("Installment_Description");
					this.OnInstallment_DescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: Installment_ID on this row matches InstallmentDetail_InstallmentID on
		/// each detail. No IsForeignKey here, so the key lives on the detail side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Installment_InstallmentDetail", Storage="_InstallmentDetails", ThisKey="Installment_ID", OtherKey="InstallmentDetail_InstallmentID")]
		public EntitySet<InstallmentDetail> InstallmentDetails
		{
			get
			{
				return this._InstallmentDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in a new
				// set. The attach and detach callbacks wired in the constructor therefore run for
				// the entries added and removed.
				this._InstallmentDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of the Customer_Installment link: Installment_CustomerID on this row
		/// matches Customer_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Installment", Storage="_Customer", ThisKey="Installment_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				// The body also runs when the new value equals the current one but the reference
				// was never loaded or assigned. Example: on a new Installment whose
				// Installment_CustomerID is 7, setting Customer = null marks the reference
				// assigned and sets the key to null.
				Customer previousValue = this._Customer.Entity;
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					// A single changing notification covers the whole swap: the old customer, the
					// new customer and the key.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old customer's
						// Installments. Any nested call of this setter with null then finds
						// previousValue null and the reference already assigned, and does nothing.
						this._Customer.Entity = null;
						previousValue.Installments.Remove(this);
					}
					// The new value is stored before being added to its Installments collection,
					// so a nested call of this setter with the same customer finds previousValue
					// == value and stops.
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.Installments.Add(this);
						// Writes the field rather than the Installment_CustomerID property: the
						// reference now has an assigned value, so the property setter would throw.
						// No separate Installment_CustomerID change event is raised.
						this._Installment_CustomerID = value.Customer_ID;
					}
					else
					{
						// With no customer the key becomes null, so the column is saved as NULL
						// rather than keeping the old id.
						this._Installment_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		/// <summary>
		/// Raised before a value changes, always with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a value changes, carrying the property name; for the Customer link the name
		/// is "Customer" and not the key's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers. Callers invoke it before writing a field so
		/// a listener still sees the old state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments on each call because, unlike the changing event, this one names
		/// the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the details set when a detail is added. It marks this installment as changing,
		/// then points the detail back at this installment so both sides agree.
		/// </summary>
		private void attach_InstallmentDetails(InstallmentDetail entity)
		{
			this.SendPropertyChanging();
			entity.Installment = this;
		}
		
		private void detach_InstallmentDetails(InstallmentDetail entity)
		{
			this.SendPropertyChanging();
			// Called when a detail leaves the set; clearing its Installment reference breaks the
			// link from the detail's side as well.
			entity.Installment = null;
		}
	}
}
#pragma warning restore 1591
