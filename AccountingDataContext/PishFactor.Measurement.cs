/*
 * Links a PishFactor to a Measurement row through LINQ to SQL, using the nullable key
 * PishFactor_MeasurementID and an EntityRef resolved against Measurement_ID.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The storage (measurement) a pre-invoice is issued from; the pre-invoice search filters on it.
	/// </summary>
	public partial class PishFactor
	{
		private int? _PishFactor_MeasurementID;
		private EntityRef<Measurement> _measurement;

		[Column(Storage="_PishFactor_MeasurementID")]
		public int? PishFactor_MeasurementID
		{
			get
			{
				return this._PishFactor_MeasurementID;
			}
			set
			{
				if (this._PishFactor_MeasurementID != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_MeasurementID = value;
					this.SendPropertyChanged("PishFactor_MeasurementID");
				}
			}
		}

		/// <summary>
		/// Reading the property can load the Measurement on first access and yields null when the
		/// key is null. The setter only replaces the entity and does not write
		/// PishFactor_MeasurementID itself.
		/// </summary>
		[Association(Name="Measurement_PishFactor", Storage="_measurement", ThisKey="PishFactor_MeasurementID", OtherKey="Measurement_ID", IsForeignKey=true)]
		public Measurement measurement
		{
			get
			{
				return this._measurement.Entity;
			}
			set
			{
				this._measurement.Entity = value;
			}
		}
	}
}
