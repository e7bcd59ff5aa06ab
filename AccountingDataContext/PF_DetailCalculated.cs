/*
 * Maps a row of dbo.PF_DetailCalculated for LINQ to SQL as auto-properties plus five foreign-key
 * references: one entry, one product and three units. Each reference setter stores the related
 * object in its EntityRef and copies that object's key into the matching id column, or sets the
 * column to null when given null. These setters touch no collection on the other side, unlike the
 * MobileBook reference setter, and the class raises no change events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.PF_DetailCalculated. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.PF_DetailCalculated")]
	public partial class PF_DetailCalculated
	{
		/// <summary>
		/// Each EntityRef starts empty with HasLoadedOrAssignedValue false. The getter returns
		/// whatever row it holds, and LINQ to SQL can load that row on demand from the matching id
		/// column.
		/// </summary>
		private EntityRef<Entry> _Entry;
		private EntityRef<Product> _Product;
		private EntityRef<Unit> _Unit1;
		private EntityRef<Unit> _Unit2;
		private EntityRef<Unit> _Unit3;

		[Column]
		public bool? IsReturned { get; set; }

		[Column]
		public int? PF_ID { get; set; }

		[Column]
		public string Idishdar { get; set; }

		[Column]
		public int? DetailProductEntryId { get; set; }

		[Column]
		public int? ProductID { get; set; }

		/// <summary>
		/// These are three separate unit ids, each joined to Unit_ID through its own association,
		/// Unit1, Unit2 or Unit3.
		/// </summary>
		[Column]
		public int? Unit1ID { get; set; }

		[Column]
		public int? Unit2ID { get; set; }

		[Column]
		public int? Unit3ID { get; set; }

		[Association(Name="Entry_PF_DetailCalculated", Storage="_Entry", ThisKey="DetailProductEntryId", OtherKey="EntryID", IsForeignKey=true)]
		public Entry Entry
		{
			get
			{
				return this._Entry.Entity;
			}
			set
			{
				Entry previousValue = this._Entry.Entity;
				// The second test lets the first assignment through even when it matches the
				// current value. For example, setting Entry to null on a new object still runs the
				// branch, writes null to DetailProductEntryId and marks the reference as assigned.
				if (previousValue != value || this._Entry.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Entry.Entity = null;
					}
					this._Entry.Entity = value;
					if (value != null)
					{
						// Copies the key so the id column and the object agree: with EntryID 12,
						// the column becomes 12.
						this.DetailProductEntryId = value.EntryID;
					}
					else
					{
						this.DetailProductEntryId = default(int?);
					}
				}
			}
		}

		[Association(Name="Product_PF_DetailCalculated", Storage="_Product", ThisKey="ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				if (previousValue != value || this._Product.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Product.Entity = null;
					}
					this._Product.Entity = value;
					if (value != null)
					{
						this.ProductID = value.Product_ID;
					}
					else
					{
						this.ProductID = default(int?);
					}
				}
			}
		}

		[Association(Name="Unit_PF_DetailCalculated", Storage="_Unit1", ThisKey="Unit1ID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit1
		{
			get
			{
				return this._Unit1.Entity;
			}
			set
			{
				Unit previousValue = this._Unit1.Entity;
				if (previousValue != value || this._Unit1.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Unit1.Entity = null;
					}
					this._Unit1.Entity = value;
					if (value != null)
					{
						this.Unit1ID = value.Unit_ID;
					}
					else
					{
						this.Unit1ID = default(int?);
					}
				}
			}
		}

		[Association(Name="Unit_PF_DetailCalculated2", Storage="_Unit2", ThisKey="Unit2ID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit2
		{
			get
			{
				return this._Unit2.Entity;
			}
			set
			{
				Unit previousValue = this._Unit2.Entity;
				if (previousValue != value || this._Unit2.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Unit2.Entity = null;
					}
					this._Unit2.Entity = value;
					if (value != null)
					{
						this.Unit2ID = value.Unit_ID;
					}
					else
					{
						this.Unit2ID = default(int?);
					}
				}
			}
		}

		[Association(Name="Unit_PF_DetailCalculated3", Storage="_Unit3", ThisKey="Unit3ID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit3
		{
			get
			{
				return this._Unit3.Entity;
			}
			set
			{
				Unit previousValue = this._Unit3.Entity;
				if (previousValue != value || this._Unit3.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Unit3.Entity = null;
					}
					this._Unit3.Entity = value;
					if (value != null)
					{
						this.Unit3ID = value.Unit_ID;
					}
					else
					{
						this.Unit3ID = default(int?);
					}
				}
			}
		}
	}
}
