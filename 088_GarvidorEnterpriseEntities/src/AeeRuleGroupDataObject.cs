/*
 * Carries an AeeRuleGroup's key, Description and PreProcessor in serializable form. The entity
 * constructor fills them, the properties allow edits, and CopyBack writes them onto another
 * AeeRuleGroup.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeRuleGroupDataObject - data object serialiazable version of AeeRuleGroup entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeRuleGroupDataObject
	{
		private  string m_Description = null;
		private  string m_PreProcessor = null;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeRuleGroupDataObject(AeeRuleGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A string whose IsNull flag is set stays null here rather than taking the entity's
			// value.
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.PreProcessor) m_PreProcessor = copyFrom.PreProcessor;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeRuleGroupDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeRuleGroup copyTo)
		{
			// Both strings are written unconditionally, so a null held here is passed to the
			// target's setter as null.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.PreProcessor = m_PreProcessor;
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
		/// Property to return PreProcessor
		/// </summary>
		public  string PreProcessor
		{
			get{ return m_PreProcessor; }
			set{ m_PreProcessor = value; }
		}

	}
}
