/*
 * Copies an AmManufacturer record's country, description and manufacturer code, then writes them
 * back. The constructor always reads OBID and reads each text value only when its IsNull flag is
 * clear, so unset values stay null. CopyBack writes all four fields, nulls included.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmManufacturerDataObject
	[Serializable()]
	public class AmManufacturerDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Country;
		private string m_Description;
		/// <summary>
		/// Held as a string, so codes with leading zeros or letters pass through unchanged.
		/// </summary>
		private string m_ManufacturerCode;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Country

		public string Country
		{
			get { return m_Country ; }
			set { m_Country = value; }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region ManufacturerCode

		public string ManufacturerCode
		{
			get { return m_ManufacturerCode ; }
			set { m_ManufacturerCode = value; }
		}
		#endregion

		#region Constructors
		public AmManufacturerDataObject(AmManufacturer copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ManufacturerCode) m_ManufacturerCode = copyFrom.ManufacturerCode;
		}

		public AmManufacturerDataObject()
		{
		}
		#endregion

		/// <summary>
		/// The identifier goes through copyTo.OID; a null copyTo throws before anything is written.
		/// </summary>
		public void CopyBack(AmManufacturer copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Country = m_Country;
			copyTo.Description = m_Description;
			copyTo.ManufacturerCode = m_ManufacturerCode;
		}
	}
	#endregion
}
