/*
 * Maps a row of dbo.FactorExchange that ties an amount to one Factor and one RecivePayment.
 * FactorExchange_FactorID pairs with the Factor reference, and FactorEXchange_RecivePaymentID
 * pairs with the RecivePayment reference. Each reference setter keeps its key field and the other
 * side's FactorExchanges collection in step. Each key setter refuses a direct change once its
 * reference is loaded or assigned. Plain columns such as the amount just store their value and
 * raise change notifications.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactorExchange")]
	public partial class FactorExchange : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _FactorExchange_ID;
		private System.Nullable<int> _FactorExchange_FactorID;
		private System.Nullable<int> _FactorEXchange_RecivePaymentID;
		private System.Nullable<decimal> _FactorExchange_Amount;
		/// <summary>
		/// This reference and the one below are independent. Each guards only its own key column.
		/// </summary>
		private EntityRef<RecivePayment> _RecivePayment;
		private EntityRef<Factor> _Factor;

		partial void OnCreated();
		partial void OnFactorExchange_IDChanging(int value);
		partial void OnFactorExchange_IDChanged();
		partial void OnFactorExchange_FactorIDChanging(System.Nullable<int> value);
		partial void OnFactorExchange_FactorIDChanged();
		partial void OnFactorEXchange_RecivePaymentIDChanging(System.Nullable<int> value);
		partial void OnFactorEXchange_RecivePaymentIDChanged();
		partial void OnFactorExchange_AmountChanging(System.Nullable<decimal> value);
		partial void OnFactorExchange_AmountChanged();

		public FactorExchange()
		{
			// Both references start unloaded and unassigned, so either key can be set directly on
			// a new object.
			this._RecivePayment = default(EntityRef<RecivePayment>);
			this._Factor = default(EntityRef<Factor>);
			OnCreated();
		}
		/// <summary>
		/// The database fills this identity column, and it is read back after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorExchange_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FactorExchange_ID
		{
			get
			{
				return this._FactorExchange_ID;
			}
			set
			{
				if ((this._FactorExchange_ID != value))
				{
					this.OnFactorExchange_IDChanging(value);
					this.SendPropertyChanging();
					this._FactorExchange_ID = value;
					this.SendPropertyChanged("FactorExchange_ID");
					this.OnFactorExchange_IDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorExchange_FactorID", DbType="Int")]
		public System.Nullable<int> FactorExchange_FactorID
		{
			get
			{
				return this._FactorExchange_FactorID;
			}
			set
			{
				if ((this._FactorExchange_FactorID != value))
				{
					// This guard checks only _Factor. After the Factor reference is loaded or
					// assigned, the key must change through the Factor property or the setter
					// throws.
					if (this._Factor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactorExchange_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._FactorExchange_FactorID = value;
					this.SendPropertyChanged("FactorExchange_FactorID");
					this.OnFactorExchange_FactorIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorEXchange_RecivePaymentID", DbType="Int")]
		public System.Nullable<int> FactorEXchange_RecivePaymentID
		{
			get
			{
				return this._FactorEXchange_RecivePaymentID;
			}
			set
			{
				if ((this._FactorEXchange_RecivePaymentID != value))
				{
					// This guard checks only _RecivePayment, so setting this key is blocked once
					// that reference holds an entity, whatever state Factor is in.
					if (this._RecivePayment.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactorEXchange_RecivePaymentIDChanging(value);
					this.SendPropertyChanging();
					this._FactorEXchange_RecivePaymentID = value;
					this.SendPropertyChanged("FactorEXchange_RecivePaymentID");
					this.OnFactorEXchange_RecivePaymentIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorExchange_Amount", DbType="Money")]
		public System.Nullable<decimal> FactorExchange_Amount
		{
			get
			{
				return this._FactorExchange_Amount;
			}
			set
			{
				// A change from null to 0 counts as a change. Assigning an equal decimal with a
				// different scale, such as 5.0 for 5, compares equal and is skipped.
				if ((this._FactorExchange_Amount != value))
				{
					this.OnFactorExchange_AmountChanging(value);
					this.SendPropertyChanging();
					this._FactorExchange_Amount = value;
					this.SendPropertyChanged("FactorExchange_Amount");
					this.OnFactorExchange_AmountChanged();
				}
			}
		}
		
		/// <summary>
		/// This reference joins FactorEXchange_RecivePaymentID here to RecivePayment_ID on the
		/// payment.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorExchange", Storage="_RecivePayment", ThisKey="FactorEXchange_RecivePaymentID", OtherKey="RecivePayment_ID", IsForeignKey=true)]
		public RecivePayment RecivePayment
		{
			get
			{
				return this._RecivePayment.Entity;
			}
			set
			{
				RecivePayment previousValue = this._RecivePayment.Entity;
				// The body runs when the payment changes, or on the first assignment even to the
				// same value, which marks the reference assigned.
				if (((previousValue != value) 
							|| (this._RecivePayment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is nulled before Remove, so a reentrant null assignment
						// from the old payment's collection finds nothing to change.
						this._RecivePayment.Entity = null;
						previousValue.FactorExchanges.Remove(this);
					}
					this._RecivePayment.Entity = value;
					if ((value != null))
					{
						// The exchange is added to the new payment's FactorExchanges and the
						// payment's id is copied straight into the key field. A payment with
						// RecivePayment_ID 12 leaves the key at 12, with no event for the key
						// itself.
						value.FactorExchanges.Add(this);
						this._FactorEXchange_RecivePaymentID = value.RecivePayment_ID;
					}
					else
					{
						// A null payment clears the key to null.
						this._FactorEXchange_RecivePaymentID = default(Nullable<int>);
					}
					this.SendPropertyChanged("RecivePayment");
				}
			}
		}
		
		/// <summary>
		/// Factor_ID on the Factor is matched by FactorExchange_FactorID here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_FactorExchange", Storage="_Factor", ThisKey="FactorExchange_FactorID", OtherKey="Factor_ID", IsForeignKey=true)]
		public Factor Factor
		{
			get
			{
				return this._Factor.Entity;
			}
			set
			{
				Factor previousValue = this._Factor.Entity;
				if (((previousValue != value) 
							|| (this._Factor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// As with RecivePayment, clearing first means the old Factor's
						// FactorExchanges.Remove cannot re-enter this setter with any effect.
						this._Factor.Entity = null;
						previousValue.FactorExchanges.Remove(this);
					}
					this._Factor.Entity = value;
					if ((value != null))
					{
						value.FactorExchanges.Add(this);
						// The key field is written directly because the property setter would
						// throw now that _Factor is assigned.
						this._FactorExchange_FactorID = value.Factor_ID;
					}
					else
					{
						this._FactorExchange_FactorID = default(Nullable<int>);
					}
					// Only "Factor" is announced; the key column's change has no event of its own.
					this.SendPropertyChanged("Factor");
				}
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The same empty-named args are sent for every property, so a listener learns only that
		/// the object is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
