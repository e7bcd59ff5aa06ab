/*
 * Maps the dbo.AllControl table for LINQ to SQL and links each row to ShortCutKey rows through two
 * one-to-many associations. Both collections are EntitySets created in the constructor with attach
 * and detach callbacks. These callbacks set or clear the matching back-reference on each
 * ShortCutKey, so both sides of a link stay consistent in memory. Scalar columns follow the usual
 * compare, raise PropertyChanging, assign, raise PropertyChanged pattern.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AllControl")]
	public class AllControl : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public AllControl()
		{
			// The sets must exist before any property access, because the ShortCutKeys and
			// ShortCutKeys1 getters return the fields without a null check. The delegates run
			// whenever an entity is added to or removed from a set.
			this._ShortCutKeys = new EntitySet<ShortCutKey>(new Action<ShortCutKey>(this.attach_ShortCutKeys), new Action<ShortCutKey>(this.detach_ShortCutKeys));
			this._ShortCutKeys1 = new EntitySet<ShortCutKey>(new Action<ShortCutKey>(this.attach_ShortCutKeys1), new Action<ShortCutKey>(this.detach_ShortCutKeys1));
		}
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _Control_ID;
		private string _Control_Name;
		private string _Control_Title;
		private string _Control_Assembly;
		private System.Nullable<int> _Control_intValue;
		private System.Nullable<bool> _Control_boolValue;
		private System.Nullable<int> _Control_intValue2;
		private string _Control_KeyName;
		/// <summary>
		/// Holds the ShortCutKey rows whose ShortCut_ControlID equals this Control_ID, kept in step
		/// with each ShortCutKey.AllControl.
		/// </summary>
		private EntitySet<ShortCutKey> _ShortCutKeys;
		/// <summary>
		/// Uses the same keys as _ShortCutKeys, but its callbacks maintain ShortCutKey.AllControl1
		/// instead.
		/// </summary>
		private EntitySet<ShortCutKey> _ShortCutKeys1;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Control_ID
		{
			get
			{
				return this._Control_ID;
			}
			set
			{
				if ((this._Control_ID != value))
				{
					this.SendPropertyChanging();
					this._Control_ID = value;
					this.SendPropertyChanged("Control_ID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_Name", DbType="NVarChar(MAX)")]
		public string Control_Name
		{
			get
			{
				return this._Control_Name;
			}
			set
			{
				if ((this._Control_Name != value))
				{
					this.SendPropertyChanging();
					this._Control_Name = value;
					this.SendPropertyChanged("Control_Name");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_Title", DbType="NVarChar(MAX)")]
		public string Control_Title
		{
			get
			{
				return this._Control_Title;
			}
			set
			{
				if ((this._Control_Title != value))
				{
					this.SendPropertyChanging();
					this._Control_Title = value;
					this.SendPropertyChanged("Control_Title");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_Assembly", DbType="NVarChar(MAX)")]
		public string Control_Assembly
		{
			get
			{
				return this._Control_Assembly;
			}
			set
			{
				if ((this._Control_Assembly != value))
				{
					this.SendPropertyChanging();
					this._Control_Assembly = value;
					this.SendPropertyChanged("Control_Assembly");
				}
			}
		}
		/// <summary>
		/// For these nullable columns, a null and a value always compare as different, so clearing
		/// a set value raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_intValue", DbType="Int")]
		public System.Nullable<int> Control_intValue
		{
			get
			{
				return this._Control_intValue;
			}
			set
			{
				if ((this._Control_intValue != value))
				{
					this.SendPropertyChanging();
					this._Control_intValue = value;
					this.SendPropertyChanged("Control_intValue");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_boolValue", DbType="Bit")]
		public System.Nullable<bool> Control_boolValue
		{
			get
			{
				return this._Control_boolValue;
			}
			set
			{
				if ((this._Control_boolValue != value))
				{
					this.SendPropertyChanging();
					this._Control_boolValue = value;
					this.SendPropertyChanged("Control_boolValue");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_intValue2", DbType="Int")]
		public System.Nullable<int> Control_intValue2
		{
			get
			{
				return this._Control_intValue2;
			}
			set
			{
				if ((this._Control_intValue2 != value))
				{
					this.SendPropertyChanging();
					this._Control_intValue2 = value;
					this.SendPropertyChanged("Control_intValue2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Control_KeyName", DbType="NVarChar(MAX)")]
		public string Control_KeyName
		{
			get
			{
				return this._Control_KeyName;
			}
			set
			{
				if ((this._Control_KeyName != value))
				{
					this.SendPropertyChanging();
					this._Control_KeyName = value;
					this.SendPropertyChanged("Control_KeyName");
				}
			}
		}
		/// <summary>
		/// ThisKey names the local column and OtherKey the column on ShortCutKey that must hold the
		/// same number for a row to belong here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AllControl_ShortCutKey", Storage="_ShortCutKeys", ThisKey="Control_ID", OtherKey="ShortCut_ControlID")]
		public EntitySet<ShortCutKey> ShortCutKeys
		{
			get
			{
				return this._ShortCutKeys;
			}
			set
			{
				// Assign copies the supplied entities into the existing set instead of replacing
				// the field, so the callbacks wired in the constructor keep running for the new
				// contents.
				this._ShortCutKeys.Assign(value);
			}
		}
		/// <summary>
		/// Joins on the same pair of columns as ShortCutKeys. The two associations differ only in
		/// which ShortCutKey property their callbacks update.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AllControl_ShortCutKey1", Storage="_ShortCutKeys1", ThisKey="Control_ID", OtherKey="ShortCut_ControlID")]
		public EntitySet<ShortCutKey> ShortCutKeys1
		{
			get
			{
				return this._ShortCutKeys1;
			}
			set
			{
				this._ShortCutKeys1.Assign(value);
			}
		}
		/// <summary>
		/// Runs when a ShortCutKey enters ShortCutKeys. PropertyChanging is raised first so a
		/// tracker can note this entity before the relationship changes, and no PropertyChanged
		/// follows.
		/// </summary>
		private void attach_ShortCutKeys(ShortCutKey entity)
		{
			this.SendPropertyChanging();
			entity.AllControl = this;
		}
		/// <summary>
		/// Runs on removal; clearing entity.AllControl leaves the child with no parent through this
		/// association.
		/// </summary>
		private void detach_ShortCutKeys(ShortCutKey entity)
		{
			this.SendPropertyChanging();
			entity.AllControl = null;
		}
		/// <summary>
		/// Mirrors attach_ShortCutKeys for the second set, writing AllControl1.
		/// </summary>
		private void attach_ShortCutKeys1(ShortCutKey entity)
		{
			this.SendPropertyChanging();
			entity.AllControl1 = this;
		}
		private void detach_ShortCutKeys1(ShortCutKey entity)
		{
			this.SendPropertyChanging();
			entity.AllControl1 = null;
		}
	}
}
