/*
 * Holds a TS_GDefinition row, which pairs a company foreign key and company ID with a Group_ID,
 * together with an OBID, in serializable form. The constructor copies only non-null fields.
 * CopyBack writes all of them to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_GDefinitionDataObject
	{
	#region Fields

		/// <summary>
		/// Defaults to Guid.Empty when the source Company_FK is null. Nothing here checks that it
		/// agrees with Company_ID.
		/// </summary>
		private Guid m_Company_FK;
		private string m_Company_ID;
		private string m_Group_ID;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_GDefinitionDataObject(TS_GDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Company_FK) m_Company_FK = copyFrom.Company_FK;
			if (!copyFrom.IsNull.Company_ID) m_Company_ID = copyFrom.Company_ID;
			if (!copyFrom.IsNull.Group_ID) m_Group_ID = copyFrom.Group_ID;
		}

		public TS_GDefinitionDataObject()
		{
		}

		/// <summary>
		/// Writes all three fields, so a null Company_FK on the source comes back as Guid.Empty on
		/// the target.
		/// </summary>
		public void CopyBack(TS_GDefinition copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_FK = m_Company_FK;
			copyTo.Company_ID = m_Company_ID;
			copyTo.Group_ID = m_Group_ID;
		}
	#endregion	// Constructors

	#region Properties

		public Guid Company_FK
		{
			get { return m_Company_FK; }
			set { m_Company_FK = value; }
		}
		public string Company_ID
		{
			get { return m_Company_ID; }
			set { m_Company_ID = value; }
		}
		public string Group_ID
		{
			get { return m_Group_ID; }
			set { m_Group_ID = value; }
		}
	#endregion	// Properties

	}	//	class TS_GDefinitionDataObject
}
