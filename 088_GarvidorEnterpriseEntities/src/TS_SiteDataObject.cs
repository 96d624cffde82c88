/*
 * Holds a TS_Site's Active flag, Code, Description and OBID in serializable form. The constructor
 * copies the fields that are not null on the entity. CopyBack writes all of them onto a target
 * site.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_SiteDataObject
	{
	#region Fields

		/// <summary>
		/// Active defaults to false, and Code and Description default to null, when the source
		/// fields are null.
		/// </summary>
		private bool m_Active;
		private string m_Code;
		private string m_Description;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_SiteDataObject(TS_Site copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public TS_SiteDataObject()
		{
		}

		/// <summary>
		/// The assignments are unconditional, so the defaults above replace whatever the target
		/// held.
		/// </summary>
		public void CopyBack(TS_Site copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}
	#endregion	// Constructors

	#region Properties

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
	#endregion	// Properties

	}	//	class TS_SiteDataObject
}
