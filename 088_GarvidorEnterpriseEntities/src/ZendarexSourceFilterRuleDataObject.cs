/*
 * Copies a source filter rule (its depth, description, filter result and value) from its entity
 * into a serializable object and back. The constructor checks the null flag for each field, but
 * CopyBack assigns everything with no checks. On the way back, default values therefore take the
 * place of nulls.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexSourceFilterRule  business entity.
	///</summary>
	[Serializable]
	public class ZendarexSourceFilterRuleDataObject
	{
		/// <summary>
		/// Depth defaults to 0 when it is null on the entity, so a missing depth and a real depth
		/// of 0 look the same.
		/// </summary>
		private int m_Depth;
		private String m_Description;
		/// <summary>
		/// Defaults to the enum value 0 when the entity marks the result null; that value may not
		/// be a named member.
		/// </summary>
		private ZendarexSourceFilterResultEnum m_FilterResult;
		private String m_Value;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterRuleDataObject( ZendarexSourceFilterRule copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Depth ) m_Depth = copyFrom.Depth;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			// Skipped when the value is null, leaving the default from the field declaration.
			if ( !copyFrom.IsNull.FilterResult ) m_FilterResult = copyFrom.FilterResult;
			if ( !copyFrom.IsNull.Value ) m_Value = copyFrom.Value;
		}
		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterRuleDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexSourceFilterRule copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Depth = m_Depth;
			copyTo.Description = m_Description;
			// Writes the enum value even when it only holds the default left by a null source.
			copyTo.FilterResult = m_FilterResult;
			copyTo.Value = m_Value;
		}

		// -----------------------------------------------------------------------------
		public int Depth
		{
			get { return m_Depth; }
			set { m_Depth = value; }
		}

		// -----------------------------------------------------------------------------
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterResultEnum FilterResult
		{
			get { return m_FilterResult; }
			set { m_FilterResult = value; }
		}

		// -----------------------------------------------------------------------------
		public String Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}



	}
}
