/*
 * Carries an AeeRuleSet's key, DataKey, Description and RuleType in serializable form. The entity
 * constructor copies each field whose IsNull flag is clear, and CopyBack writes all of them back
 * onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeRuleSetDataObject - data object serialiazable version of AeeRuleSet entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeRuleSetDataObject
	{
		private  string m_DataKey = null;
		private  string m_Description = null;
		/// <summary>
		/// There is no initializer, so a null RuleType on the source leaves the zero value of
		/// RulesTypeEnum here, and CopyBack later writes that value to the target.
		/// </summary>
		private  RulesTypeEnum m_RuleType;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeRuleSetDataObject(AeeRuleSet copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DataKey) m_DataKey = copyFrom.DataKey;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.RuleType) m_RuleType = copyFrom.RuleType;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeRuleSetDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeRuleSet copyTo)
		{
			// The key is assigned through copyTo.OID, and the three fields follow with no null
			// checks.
			copyTo.OID.OBID = m_OBID;
			copyTo.DataKey = m_DataKey;
			copyTo.Description = m_Description;
			copyTo.RuleType = m_RuleType;
		}

		/// <summary>
		/// Property to return DataKey
		/// </summary>
		public  string DataKey
		{
			get{ return m_DataKey; }
			set{ m_DataKey = value; }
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
		/// Property to return RuleType
		/// </summary>
		public  RulesTypeEnum RuleType
		{
			get{ return m_RuleType; }
			set{ m_RuleType = value; }
		}

	}
}
