/*
 * Carries a TOTCodes record's three strings and its OBID in serializable form. The constructor
 * copies each string only when the entity marks it non-null. CopyBack assigns all three strings
 * and the identifier back to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TOTCodesDataObject
	{
	#region Fields

		/// <summary>
		/// Strings default to null, so a field skipped as null on the entity stays null here, and
		/// CopyBack passes that null on.
		/// </summary>
		private string m_ZendarexPartId;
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

		public TOTCodesDataObject(TOTCodes copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ZendarexPartId) m_ZendarexPartId = copyFrom.ZendarexPartId;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public TOTCodesDataObject()
		{
		}

		/// <summary>
		/// Every property is assigned, so a value changed through the setters replaces the target's
		/// value even when it is null.
		/// </summary>
		public void CopyBack(TOTCodes copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ZendarexPartId = m_ZendarexPartId;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}
	#endregion	// Constructors

	#region Properties

		public string ZendarexPartId
		{
			get { return m_ZendarexPartId; }
			set { m_ZendarexPartId = value; }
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

	}	//	class TOTCodesDataObject
}
