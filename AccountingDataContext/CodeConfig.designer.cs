namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodeConfig")]
	public partial class CodeConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodeConfig_ID;
		
		private string _CodeConfig_Title;
		
		private System.Nullable<long> _CodeConfig_Coding;
		
		private System.Nullable<int> _CodeConfig_CustomerID;
		
		private string _CodeConfig_Description;
		
		private System.Nullable<int> _CodeConfig_ProjectRefer;
		
		private string _CodeConfig_TagName;
		
		private System.Nullable<int> _CodeConfig_Order;
		
		private System.Nullable<bool> _CodeConfig_IsDeny;
		
		private System.Nullable<int> _CodeConfig_ProductID;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnCodeConfig_IDChanging(int value);
		partial void OnCodeConfig_IDChanged();
		partial void OnCodeConfig_TitleChanging(string value);
		partial void OnCodeConfig_TitleChanged();
		partial void OnCodeConfig_CodingChanging(System.Nullable<long> value);
		partial void OnCodeConfig_CodingChanged();
		partial void OnCodeConfig_CustomerIDChanging(System.Nullable<int> value);
		partial void OnCodeConfig_CustomerIDChanged();
		partial void OnCodeConfig_DescriptionChanging(string value);
		partial void OnCodeConfig_DescriptionChanged();
		partial void OnCodeConfig_ProjectReferChanging(System.Nullable<int> value);
		partial void OnCodeConfig_ProjectReferChanged();
		partial void OnCodeConfig_TagNameChanging(string value);
		partial void OnCodeConfig_TagNameChanged();
		partial void OnCodeConfig_OrderChanging(System.Nullable<int> value);
		partial void OnCodeConfig_OrderChanged();
		partial void OnCodeConfig_IsDenyChanging(System.Nullable<bool> value);
		partial void OnCodeConfig_IsDenyChanged();
		partial void OnCodeConfig_ProductIDChanging(System.Nullable<int> value);
		partial void OnCodeConfig_ProductIDChanged();
		#endregion

		public CodeConfig()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodeConfig_ID
		{
			get
			{
				return this._CodeConfig_ID;
			}
			set
			{
				if ((this._CodeConfig_ID != value))
				{
					this.OnCodeConfig_IDChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_ID = value;
					this.SendPropertyChanged("CodeConfig_ID");
					this.OnCodeConfig_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_Title", DbType="NVarChar(MAX)")]
		public string CodeConfig_Title
		{
			get
			{
				return this._CodeConfig_Title;
			}
			set
			{
				if ((this._CodeConfig_Title != value))
				{
					this.OnCodeConfig_TitleChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_Title = value;
					this.SendPropertyChanged("CodeConfig_Title");
					this.OnCodeConfig_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_Coding", DbType="BigInt")]
		public System.Nullable<long> CodeConfig_Coding
		{
			get
			{
				return this._CodeConfig_Coding;
			}
			set
			{
				if ((this._CodeConfig_Coding != value))
				{
					this.OnCodeConfig_CodingChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_Coding = value;
					this.SendPropertyChanged("CodeConfig_Coding");
					this.OnCodeConfig_CodingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_CustomerID", DbType="Int")]
		public System.Nullable<int> CodeConfig_CustomerID
		{
			get
			{
				return this._CodeConfig_CustomerID;
			}
			set
			{
				if ((this._CodeConfig_CustomerID != value))
				{
					this.OnCodeConfig_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_CustomerID = value;
					this.SendPropertyChanged("CodeConfig_CustomerID");
					this.OnCodeConfig_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_Description", DbType="NVarChar(MAX)")]
		public string CodeConfig_Description
		{
			get
			{
				return this._CodeConfig_Description;
			}
			set
			{
				if ((this._CodeConfig_Description != value))
				{
					this.OnCodeConfig_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_Description = value;
					this.SendPropertyChanged("CodeConfig_Description");
					this.OnCodeConfig_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_ProjectRefer", DbType="Int")]
		public System.Nullable<int> CodeConfig_ProjectRefer
		{
			get
			{
				return this._CodeConfig_ProjectRefer;
			}
			set
			{
				if ((this._CodeConfig_ProjectRefer != value))
				{
					this.OnCodeConfig_ProjectReferChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_ProjectRefer = value;
					this.SendPropertyChanged("CodeConfig_ProjectRefer");
					this.OnCodeConfig_ProjectReferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_TagName", DbType="NVarChar(MAX)")]
		public string CodeConfig_TagName
		{
			get
			{
				return this._CodeConfig_TagName;
			}
			set
			{
				if ((this._CodeConfig_TagName != value))
				{
					this.OnCodeConfig_TagNameChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_TagName = value;
					this.SendPropertyChanged("CodeConfig_TagName");
					this.OnCodeConfig_TagNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_Order", DbType="Int")]
		public System.Nullable<int> CodeConfig_Order
		{
			get
			{
				return this._CodeConfig_Order;
			}
			set
			{
				if ((this._CodeConfig_Order != value))
				{
					this.OnCodeConfig_OrderChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_Order = value;
					this.SendPropertyChanged("CodeConfig_Order");
					this.OnCodeConfig_OrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_IsDeny", DbType="Bit")]
		public System.Nullable<bool> CodeConfig_IsDeny
		{
			get
			{
				return this._CodeConfig_IsDeny;
			}
			set
			{
				if ((this._CodeConfig_IsDeny != value))
				{
					this.OnCodeConfig_IsDenyChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_IsDeny = value;
					this.SendPropertyChanged("CodeConfig_IsDeny");
					this.OnCodeConfig_IsDenyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeConfig_ProductID", DbType="Int")]
		public System.Nullable<int> CodeConfig_ProductID
		{
			get
			{
				return this._CodeConfig_ProductID;
			}
			set
			{
				if ((this._CodeConfig_ProductID != value))
				{
					this.OnCodeConfig_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._CodeConfig_ProductID = value;
					this.SendPropertyChanged("CodeConfig_ProductID");
					this.OnCodeConfig_ProductIDChanged();
				}
			}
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
