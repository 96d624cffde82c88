/*
 * Carries a vehicle's details between an ATVehicle record and serialized form. The constructor
 * takes OBID and each field whose IsNull flag is clear, and leaves the rest at null, 0 or
 * DateTime.MinValue. CopyBack writes all fourteen fields and the identity onto a target record.
 * Unlike ATModelDataObject, paint finish, manufacturer and model are plain strings here, and
 * nothing links a vehicle to a model object.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class ATVehicleDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		private string m_BodyStyle;
		/// <summary>
		/// DataReleaseDate and TaxExpiryDate fall back to DateTime.MinValue when null on the
		/// source, and are written back with that value.
		/// </summary>
		private DateTime m_DataReleaseDate;
		private string m_EngineSize;
		private string m_Manufacturer;
		/// <summary>
		/// Mileage is an int, so 0 covers both a stored zero and a null.
		/// </summary>
		private int m_Mileage;
		private string m_Model;
		private string m_PaintCode;
		private string m_PaintColour;
		private string m_PaintFinish;
		private string m_Registration;
		private DateTime m_TaxExpiryDate;
		private string m_TrimCode;
		/// <summary>
		/// VIN and Registration are copied as given, with no length or format check.
		/// </summary>
		private string m_VIN;
		/// <summary>
		/// YearManufacture stays 0 when null on the source, and CopyBack writes that 0 back.
		/// </summary>
		private int m_YearManufacture;
		
		/// <summary>
		/// Example: a record with Mileage 42000 and TaxExpiryDate null gives m_Mileage 42000 and
		/// m_TaxExpiryDate DateTime.MinValue.
		/// </summary>
		public ATVehicleDataObject(ATVehicle copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.BodyStyle) m_BodyStyle = copyFrom.BodyStyle;
			if (!copyFrom.IsNull.DataReleaseDate) m_DataReleaseDate = copyFrom.DataReleaseDate;
			if (!copyFrom.IsNull.EngineSize) m_EngineSize = copyFrom.EngineSize;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.Mileage) m_Mileage = copyFrom.Mileage;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.PaintCode) m_PaintCode = copyFrom.PaintCode;
			if (!copyFrom.IsNull.PaintColour) m_PaintColour = copyFrom.PaintColour;
			if (!copyFrom.IsNull.PaintFinish) m_PaintFinish = copyFrom.PaintFinish;
			if (!copyFrom.IsNull.Registration) m_Registration = copyFrom.Registration;
			if (!copyFrom.IsNull.TaxExpiryDate) m_TaxExpiryDate = copyFrom.TaxExpiryDate;
			if (!copyFrom.IsNull.TrimCode) m_TrimCode = copyFrom.TrimCode;
			if (!copyFrom.IsNull.VIN) m_VIN = copyFrom.VIN;
			if (!copyFrom.IsNull.YearManufacture) m_YearManufacture = copyFrom.YearManufacture;
		}
		
		public ATVehicleDataObject()
		{}
		
		/// <summary>
		/// With that example, the record receives Mileage 42000 and TaxExpiryDate DateTime.MinValue
		/// rather than a null. Every other field is overwritten too.
		/// </summary>
		public void CopyBack(ATVehicle copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BodyStyle = m_BodyStyle;
			copyTo.DataReleaseDate = m_DataReleaseDate;
			copyTo.EngineSize = m_EngineSize;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Mileage = m_Mileage;
			copyTo.Model = m_Model;
			copyTo.PaintCode = m_PaintCode;
			copyTo.PaintColour = m_PaintColour;
			copyTo.PaintFinish = m_PaintFinish;
			copyTo.Registration = m_Registration;
			copyTo.TaxExpiryDate = m_TaxExpiryDate;
			copyTo.TrimCode = m_TrimCode;
			copyTo.VIN = m_VIN;
			copyTo.YearManufacture = m_YearManufacture;
		}

		public string BodyStyle
		{
			get { return m_BodyStyle; }
			set { m_BodyStyle = value; }
		}

		public DateTime DataReleaseDate
		{
			get { return m_DataReleaseDate; }
			set { m_DataReleaseDate = value; }
		}

		public string EngineSize
		{
			get { return m_EngineSize; }
			set { m_EngineSize = value; }
		}

		public string Manufacturer
		{
			get { return m_Manufacturer; }
			set { m_Manufacturer = value; }
		}

		public int Mileage
		{
			get { return m_Mileage; }
			set { m_Mileage = value; }
		}

		public string Model
		{
			get { return m_Model; }
			set { m_Model = value; }
		}

		public string PaintCode
		{
			get { return m_PaintCode; }
			set { m_PaintCode = value; }
		}

		public string PaintColour
		{
			get { return m_PaintColour; }
			set { m_PaintColour = value; }
		}

		public string PaintFinish
		{
			get { return m_PaintFinish; }
			set { m_PaintFinish = value; }
		}

		public string Registration
		{
			get { return m_Registration; }
			set { m_Registration = value; }
		}

		public DateTime TaxExpiryDate
		{
			get { return m_TaxExpiryDate; }
			set { m_TaxExpiryDate = value; }
		}

		public string TrimCode
		{
			get { return m_TrimCode; }
			set { m_TrimCode = value; }
		}

		public string VIN
		{
			get { return m_VIN; }
			set { m_VIN = value; }
		}

		/// <summary>
		/// This is the last property. A field added to this class needs a matching line in the
		/// constructor and in CopyBack, or it is lost on the round trip.
		/// </summary>
		public int YearManufacture
		{
			get { return m_YearManufacture; }
			set { m_YearManufacture = value; }
		}
	}
}
