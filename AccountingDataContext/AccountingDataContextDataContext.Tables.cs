/*
 * Adds more read-only Table properties to the same partial context class. Each getter asks
 * GetTable<T> for the table mapped to its entity type, so these behave like the properties in the
 * main part: they share its connection, change tracking and static mapping source, and nothing is
 * queried until a caller enumerates a result.
 */
using System.Data.Linq;

namespace AccountingDataContext
{
	/// <summary>
	/// Tables the callers query beyond the first list.
	/// </summary>
	public partial class AccountingDataContextDataContext
	{
		public Table<PishFactorHistory1> PishFactorHistory1s
		{
			get
			{
				return this.GetTable<PishFactorHistory1>();
			}
		}

		/// <summary>
		/// Referral1 and Factor1 are entity types of their own, apart from Refer and Factor in the
		/// main part, so rows read here come back as Referral1 or Factor1 objects and are tracked
		/// under those types.
		/// </summary>
		public Table<Referral1> Referrals1
		{
			get
			{
				return this.GetTable<Referral1>();
			}
		}

		public Table<Factor1> Factors1
		{
			get
			{
				return this.GetTable<Factor1>();
			}
		}

		public Table<PishFactorDateils_Valueofecco_Tbl> PishFactorDateils_Valueofecco_Tbls
		{
			get
			{
				return this.GetTable<PishFactorDateils_Valueofecco_Tbl>();
			}
		}

		public Table<SubProductAndCustomer> SubProductAndCustomers
		{
			get
			{
				return this.GetTable<SubProductAndCustomer>();
			}
		}

		public Table<AccountingDoc> AccountingDocs
		{
			get
			{
				return this.GetTable<AccountingDoc>();
			}
		}

		public Table<AttributeCatProduct> AttributeCatProducts
		{
			get
			{
				return this.GetTable<AttributeCatProduct>();
			}
		}

		public Table<AttributeVaule> AttributeVaules
		{
			get
			{
				return this.GetTable<AttributeVaule>();
			}
		}

		public Table<Measurement> Measurements
		{
			get
			{
				return this.GetTable<Measurement>();
			}
		}

		public Table<ProductDynamicAttribute> ProductDynamicAttributes
		{
			get
			{
				return this.GetTable<ProductDynamicAttribute>();
			}
		}

		public Table<product_Barcode> product_Barcodes
		{
			get
			{
				return this.GetTable<product_Barcode>();
			}
		}

		public Table<StoreProductDynamicAttributeVaule> StoreProductDynamicAttributeVaules
		{
			get
			{
				return this.GetTable<StoreProductDynamicAttributeVaule>();
			}
		}

		public Table<UnitGoes> UnitGoes
		{
			get
			{
				return this.GetTable<UnitGoes>();
			}
		}
	}
}
