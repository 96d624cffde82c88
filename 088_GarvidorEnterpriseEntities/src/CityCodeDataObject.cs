/*
 * Holds a city's name, post codes, region code and active flag with the record identifier, copied
 * in from a CityCode record and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable]
	public class CityCodeDataObject
	{
		#region Declarations
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = System.Guid.Empty;
		private string m_City;
		private string m_FinalPostCode;
		/// <summary>
		/// A null IsActive in the record leaves this false, the same value an inactive city
		/// carries.
		/// </summary>
		private bool m_IsActive;
		private string m_PostCode;
		private string m_RegionCode;
		#endregion Declarations


		#region Constructors
		/// <summary>
		/// The four strings stay null when flagged null, and no check of post code format happens
		/// here.
		/// </summary>
		public CityCodeDataObject(CityCode copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.City) m_City = copyFrom.City;
			if(!copyFrom.IsNull.FinalPostCode) m_FinalPostCode = copyFrom.FinalPostCode;
			if(!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if(!copyFrom.IsNull.PostCode) m_PostCode = copyFrom.PostCode;
			if(!copyFrom.IsNull.RegionCode) m_RegionCode = copyFrom.RegionCode;
		}

		public CityCodeDataObject()
		{}
		#endregion Constructors

		#region CopyBack
		/// <summary>
		/// Writes the identifier through OID.OBID and then all five fields, so a city read with
		/// IsActive null comes back with IsActive false.
		/// </summary>
		public void CopyBack(CityCode copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.City = m_City;
			copyTo.FinalPostCode = m_FinalPostCode;
			copyTo.IsActive = m_IsActive;
			copyTo.PostCode = m_PostCode;
			copyTo.RegionCode = m_RegionCode;
		}

		#endregion CopyBack

		#region Member Accessors
		public string City
		{
			set { m_City = value; }
			get { return m_City; }
		}

		public string FinalPostCode
		{
			set { m_FinalPostCode = value; }
			get { return m_FinalPostCode; }
		}

		public bool IsActive
		{
			set { m_IsActive = value; }
			get { return m_IsActive; }
		}

		public string PostCode
		{
			set { m_PostCode = value; }
			get { return m_PostCode; }
		}

		public string RegionCode
		{
			set { m_RegionCode = value; }
			get { return m_RegionCode; }
		}
		#endregion Member Accessors

	}
}
