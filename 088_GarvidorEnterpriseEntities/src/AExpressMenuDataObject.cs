/*
 * Carries an AExpressMenu entry in serializable form: Name, Description, URL, a Position int, a
 * SystemEnum value and four flags. The entity constructor copies the key and each field whose
 * IsNull flag is clear. Skipped fields keep the defaults below. CopyBack writes every field onto a
 * target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AExpressMenuDataObject - data object serialiazable version of AExpressMenu entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AExpressMenuDataObject
	{
		private  string m_Description = null;
		/// <summary>
		/// The four flags start false, so a null flag on the source reads here, and is written
		/// back, as false.
		/// </summary>
		private  bool m_IsActive = false;
		private  bool m_IsAsignedByDefault = false;
		private  bool m_IsMain = false;
		private  bool m_IsVisible = false;
		private  string m_Name = null;
		/// <summary>
		/// With no initializer, a null Position leaves 0. Nothing here checks that positions are
		/// unique or in range.
		/// </summary>
		private  int m_Position;
		/// <summary>
		/// A null System on the source leaves the zero value of SystemEnum.
		/// </summary>
		private  SystemEnum m_System;
		private  string m_URL = null;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AExpressMenuDataObject(AExpressMenu copyFrom)
		{
			// A null copyFrom throws here.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.IsAsignedByDefault) m_IsAsignedByDefault = copyFrom.IsAsignedByDefault;
			if (!copyFrom.IsNull.IsMain) m_IsMain = copyFrom.IsMain;
			if (!copyFrom.IsNull.IsVisible) m_IsVisible = copyFrom.IsVisible;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.System) m_System = copyFrom.System;
			if (!copyFrom.IsNull.URL) m_URL = copyFrom.URL;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AExpressMenuDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AExpressMenu copyTo)
		{
			// The key goes through OID, then all nine fields are written in declaration order with
			// no null checks.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.IsActive = m_IsActive;
			copyTo.IsAsignedByDefault = m_IsAsignedByDefault;
			copyTo.IsMain = m_IsMain;
			copyTo.IsVisible = m_IsVisible;
			copyTo.Name = m_Name;
			copyTo.Position = m_Position;
			copyTo.System = m_System;
			copyTo.URL = m_URL;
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
		/// Property to return IsAsignedByDefault
		/// </summary>
		public  bool IsAsignedByDefault
		{
			// The property name keeps the spelling IsAsignedByDefault used by the entity it maps
			// to.
			get{ return m_IsAsignedByDefault; }
			set{ m_IsAsignedByDefault = value; }
		}

		/// <summary>
		/// Property to return IsMain
		/// </summary>
		public  bool IsMain
		{
			get{ return m_IsMain; }
			set{ m_IsMain = value; }
		}

		/// <summary>
		/// Property to return IsVisible
		/// </summary>
		public  bool IsVisible
		{
			get{ return m_IsVisible; }
			set{ m_IsVisible = value; }
		}

		/// <summary>
		/// Property to return Name
		/// </summary>
		public  string Name
		{
			get{ return m_Name; }
			set{ m_Name = value; }
		}

		/// <summary>
		/// Property to return Position
		/// </summary>
		public  int Position
		{
			get{ return m_Position; }
			set{ m_Position = value; }
		}

		/// <summary>
		/// Property to return System
		/// </summary>
		public  SystemEnum System
		{
			get{ return m_System; }
			set{ m_System = value; }
		}

		/// <summary>
		/// Property to return URL
		/// </summary>
		public  string URL
		{
			get{ return m_URL; }
			set{ m_URL = value; }
		}

	}
}
