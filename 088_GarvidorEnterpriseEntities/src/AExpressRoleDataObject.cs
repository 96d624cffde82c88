/*
 * Carries an AExpressRole in serializable form: Name, Description, a CompanyTypeEnum value and
 * three flags. The entity constructor copies the key and each field whose IsNull flag is clear,
 * and CopyBack writes all fields back onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AExpressRoleDataObject - data object serialiazable version of AExpressRole entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AExpressRoleDataObject
	{
		/// <summary>
		/// With no initializer, a null CompanyType on the source leaves the zero value of
		/// CompanyTypeEnum, which CopyBack writes to the target.
		/// </summary>
		private  CompanyTypeEnum m_CompanyType;
		private  string m_Description = null;
		/// <summary>
		/// All three flags start false, and a null source flag is carried through as false.
		/// </summary>
		private  bool m_IsActive = false;
		private  bool m_IsAdmin = false;
		private  bool m_IsDefault = false;
		private  string m_Name = null;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AExpressRoleDataObject(AExpressRole copyFrom)
		{
			// Each field is copied only when its IsNull flag is clear, and a null copyFrom throws
			// on this line.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CompanyType) m_CompanyType = copyFrom.CompanyType;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.IsAdmin) m_IsAdmin = copyFrom.IsAdmin;
			if (!copyFrom.IsNull.IsDefault) m_IsDefault = copyFrom.IsDefault;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AExpressRoleDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AExpressRole copyTo)
		{
			// Every field is written unconditionally after the key is set through OID.
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyType = m_CompanyType;
			copyTo.Description = m_Description;
			copyTo.IsActive = m_IsActive;
			copyTo.IsAdmin = m_IsAdmin;
			copyTo.IsDefault = m_IsDefault;
			copyTo.Name = m_Name;
		}

		/// <summary>
		/// Property to return CompanyType
		/// </summary>
		public  CompanyTypeEnum CompanyType
		{
			get{ return m_CompanyType; }
			set{ m_CompanyType = value; }
		}

		/// <summary>
		/// Property to return Description
		/// </summary>
		public  string Description
		{
			get{ return m_Description; }
			set{ m_Description = value; }
		}

		/// <summary>
		/// Property to return IsActive
		/// </summary>
		public  bool IsActive
		{
			get{ return m_IsActive; }
			set{ m_IsActive = value; }
		}

		/// <summary>
		/// Property to return IsAdmin
		/// </summary>
		public  bool IsAdmin
		{
			get{ return m_IsAdmin; }
			set{ m_IsAdmin = value; }
		}

		/// <summary>
		/// Property to return IsDefault
		/// </summary>
		public  bool IsDefault
		{
			get{ return m_IsDefault; }
			set{ m_IsDefault = value; }
		}

		/// <summary>
		/// Property to return Name
		/// </summary>
		public  string Name
		{
			get{ return m_Name; }
			set{ m_Name = value; }
		}

	}
}
