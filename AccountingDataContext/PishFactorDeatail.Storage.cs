namespace AccountingDataContext
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	public partial class PishFactorDeatail
	{
		
		/// <summary>
		/// The store a pre-invoice row is taken from, found through PishFactorDetail_StoreID. The
		/// store side keeps no list of pre-invoice rows, so only this side is kept in step.
		/// </summary>
		private EntityRef<Storage> _Storage;
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_PishFactorDeatail", Storage="_Storage", ThisKey="PishFactorDetail_StoreID", OtherKey="Storage_ID", IsForeignKey=true)]
		public Storage Storage
		{
			get
			{
				return this._Storage.Entity;
			}
			set
			{
				Storage previousValue = this._Storage.Entity;
				if (((previousValue != value) 
							|| (this._Storage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					this._Storage.Entity = value;
					if ((value != null))
					{
						this._PishFactorDetail_StoreID = value.Storage_ID;
					}
					else
					{
						this._PishFactorDetail_StoreID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Storage");
				}
			}
		}
	}
}
