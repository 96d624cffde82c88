/*
 * Copies a case process document rule out of an AoCaseProcessDocum: the document name, the active
 * and mandatory flags, and the process and sales type. CopyBack writes the rule back into a target
 * entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoCaseProcessDocumDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_DocumentName;
		private bool m_IsActive;
		private bool m_IsMandatory;
		private AoProcessTypeEnum m_ProcessType;
		private AoSalesTypeEnum m_SalesType;

		/// <summary>
		/// Flags and enums skipped as null keep false and the enum's zero value. A copied object
		/// therefore cannot tell "not set" apart from false or from the zero enum value.
		/// </summary>
		public AoCaseProcessDocumDataObject(AoCaseProcessDocum copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DocumentName) m_DocumentName = copyFrom.DocumentName;
			if (!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.IsMandatory) m_IsMandatory = copyFrom.IsMandatory;
			if (!copyFrom.IsNull.ProcessType) m_ProcessType = copyFrom.ProcessType;
			if (!copyFrom.IsNull.SalesType) m_SalesType = copyFrom.SalesType;
		}
		public AoCaseProcessDocumDataObject()
		{
		}

		/// <summary>
		/// Sets every property on copyTo, including the defaults left for null source fields, and
		/// assigns the identifier through copyTo.OID.
		/// </summary>
		public void CopyBack(AoCaseProcessDocum copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.DocumentName = m_DocumentName;
			copyTo.IsActive = m_IsActive;
			copyTo.IsMandatory = m_IsMandatory;
			copyTo.ProcessType = m_ProcessType;
			copyTo.SalesType = m_SalesType;
		}

		public string DocumentName
		{
			get { return m_DocumentName; }
			set { m_DocumentName = value; }
		}

		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}

		public bool IsMandatory
		{
			get { return m_IsMandatory; }
			set { m_IsMandatory = value; }
		}

		public AoProcessTypeEnum ProcessType
		{
			get { return m_ProcessType; }
			set { m_ProcessType = value; }
		}

		public AoSalesTypeEnum SalesType
		{
			get { return m_SalesType; }
			set { m_SalesType = value; }
		}

	}
}
