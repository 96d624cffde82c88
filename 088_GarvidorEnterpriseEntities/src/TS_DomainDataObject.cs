/*
 * Holds a TS_Domain's Active flag, Code, Description and OBID in serializable form. Values come
 * across from the entity only where its IsNull flags are clear. CopyBack writes all of them onto a
 * target domain.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_DomainDataObject
	{
	#region Fields

		/// <summary>
		/// Active stays false when the source flag is null, and that false is what CopyBack writes
		/// back.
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

		public TS_DomainDataObject(TS_Domain copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public TS_DomainDataObject()
		{
		}

		/// <summary>
		/// The OBID goes through copyTo.OID.OBID, and the other three fields are assigned directly,
		/// with no null handling.
		/// </summary>
		public void CopyBack(TS_Domain copyTo)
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

	}	//	class TS_DomainDataObject
}
