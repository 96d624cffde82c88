/*
 * Describes a rule set by a data key, a description and a RulesTypeEnum rule type, and holds a
 * list of RuleSetGroup records. The declared links to WFRules, RuleSetFeatures and WorkProvider
 * end in false and get no property here. Values are kept in Attributes and the list in Associated,
 * both by string key. RuleType is unboxed and throws when null, while the strings use as.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AECRUL", "LOGICALENGINE_NET" )]
   [SerializableAttribute()]
	[Association( "RuleSetGroup", "RuleSetGroup", 0, AggregationType.Aggregation, true )]
	[Association( "AeeRuleSet", "WFRules", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleSet", "RuleSetFeatures", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleSet", "WorkProvider", 1, AggregationType.Aggregation, false )]
	public class AeeRuleSet : DocumentEntity
	{
      private AeeRuleSetIsNull m_IsNull;
      public AeeRuleSetIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			// DataKey takes 50 as its second argument, smaller than the 255 used for Description.
			AddAttributeInfo( "DataKey", 50, typeof( string ) );
			AddAttributeInfo( "Description", 255, typeof( string ) );
			AddAttributeInfo( "RuleType", 0, typeof( RulesTypeEnum ) );
		}

      public AeeRuleSet()
      {
         InitialiseAttributes();
         m_IsNull = new AeeRuleSetIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      /// <summary>
      /// Only RuleSetGroup has a constant, matching the one association exposed as a property.
      /// </summary>
      public static class Association
      {
        public const string RuleSetGroup = "RuleSetGroup";
      }
      #endregion
      #region Attribute Names
      public static class Attribute
      {
        public const string DataKey = "DataKey";
        public const string Description = "Description";
        public const string RuleType = "RuleType";
      }
      #endregion
			
		#region Properties
		public string DataKey
		{
			get
			{
				return Attributes["DataKey"].Value as string;
			}
			set
			{
				Attributes["DataKey"].Value = value;
			}
		}
	
		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}
	
		public RulesTypeEnum RuleType
		{
			get
			{
				// Unboxing cast to RulesTypeEnum; a null stored value throws instead of giving the
				// enum's zero value.
				return (RulesTypeEnum)Attributes["RuleType"].Value;
			}
			set
			{
				Attributes["RuleType"].Value = value;
			}
		}
		#endregion
		
		#region Associations
		/// <summary>
		/// Read-only list property; callers add or remove groups on the returned list rather than
		/// assigning one.
		/// </summary>
		public EntityList<RuleSetGroup> RuleSetGroup
		{
			get
			{
				return (EntityList<RuleSetGroup>)Associated["RuleSetGroup"].AsList;
			}
		}
		#endregion
	}
	#endregion
}
