/*
 * Holds one vehicle model record in a serializable form detached from the business object: codes,
 * description, body type, series, dates, vehicle type and flags. The constructor copies each value
 * whose IsNull flag is false. CopyBack writes all of them, plus the identifier, into a target
 * model record. Values edited through the properties between those two calls are what CopyBack
 * sends.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmModelDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		/// <summary>
		/// An enum field; when the source flags it null it keeps the enum's zero value, which
		/// CopyBack then writes.
		/// </summary>
		AmVehicleTypeEnum m_AmVehicleType;
		string m_BodyType;
		string m_Country;
		/// <summary>
		/// DateTime fields left uncopied hold DateTime.MinValue, and CopyBack writes that value
		/// rather than a null.
		/// </summary>
		DateTime m_DateCreated;
		DateTime m_DateUpdated;
		string m_Description;
		/// <summary>
		/// Start and end dates are plain strings here, copied verbatim with no parsing or format
		/// check.
		/// </summary>
		string m_EndDate;
		/// <summary>
		/// bool flags default to false, so a null HasSMR, HasTMO or Status reaches the target as
		/// false.
		/// </summary>
		bool m_HasSMR;
		bool m_HasTMO;
		string m_ModelCode;
		string m_ModelOptions;
		string m_Series;
		string m_StartDate;
		bool m_Status;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Copies the identifier unconditionally, then each of the fourteen fields only when its
		/// IsNull flag is clear. A null copyFrom throws on the first read.
		/// </summary>
		public AmModelDataObject(AmModel copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (! copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (! copyFrom.IsNull.ModelCode) m_ModelCode = copyFrom.ModelCode;
			if (! copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (! copyFrom.IsNull.ModelOptions) m_ModelOptions = copyFrom.ModelOptions;
			if (! copyFrom.IsNull.BodyType) m_BodyType = copyFrom.BodyType;
			if (! copyFrom.IsNull.StartDate) m_StartDate = copyFrom.StartDate;
			if (! copyFrom.IsNull.EndDate) m_EndDate = copyFrom.EndDate;
			if (! copyFrom.IsNull.AmVehicleType) m_AmVehicleType = copyFrom.AmVehicleType;
			if (! copyFrom.IsNull.HasSMR) m_HasSMR = copyFrom.HasSMR;
			if (! copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (! copyFrom.IsNull.HasTMO) m_HasTMO = copyFrom.HasTMO;
			if (! copyFrom.IsNull.Series) m_Series = copyFrom.Series;

		}

		public AmModelDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmModel copyTo)
		{
			// Overwrites every field of the target, replacing whatever it held with this object's
			// current values.
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Description = m_Description;
			copyTo.ModelCode = m_ModelCode;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.ModelOptions = m_ModelOptions;
			copyTo.BodyType = m_BodyType;
			copyTo.StartDate = m_StartDate;
			copyTo.EndDate = m_EndDate;
			copyTo.AmVehicleType = m_AmVehicleType;
			copyTo.HasSMR = m_HasSMR;
			copyTo.Status = m_Status;
			copyTo.HasTMO = m_HasTMO;
			copyTo.Series = m_Series;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public AmVehicleTypeEnum AmVehicleType
		{
			get { return m_AmVehicleType; }
			set { m_AmVehicleType = value; }
		}

		public string BodyType
		{
			get { return m_BodyType; }
			set { m_BodyType = value; }
		}

		public string Country
		{
			get { return m_Country; }
			set { m_Country = value; }
		}

		public DateTime DateCreated
		{
			get { return m_DateCreated; }
			set { m_DateCreated = value; }
		}

		public DateTime DateUpdated
		{
			get { return m_DateUpdated; }
			set { m_DateUpdated = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string EndDate
		{
			get { return m_EndDate; }
			set { m_EndDate = value; }
		}

		public bool HasSMR
		{
			get { return m_HasSMR; }
			set { m_HasSMR = value; }
		}

		public bool HasTMO
		{
			get { return m_HasTMO; }
			set { m_HasTMO = value; }
		}

		public string ModelCode
		{
			get { return m_ModelCode; }
			set { m_ModelCode = value; }
		}

		public string ModelOptions
		{
			get { return m_ModelOptions; }
			set { m_ModelOptions = value; }
		}

		public string Series
		{
			get { return m_Series; }
			set { m_Series = value; }
		}

		public string StartDate
		{
			get { return m_StartDate; }
			set { m_StartDate = value; }
		}

		public bool Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmModelDataObject
} // end of namespace Garvidor.CyriNia.Entities
