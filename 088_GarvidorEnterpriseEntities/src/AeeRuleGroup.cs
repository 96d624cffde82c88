/*
 * Groups rules under a description and a preprocessor string. It owns a list of AeeRule records
 * and links to two RuleResult records, one for failure and one for success. Of the many declared
 * associations, only RuleResultFailed, RuleResultPassed and AeeRule end in true and are exposed.
 * Both result links share the RuleResult type and differ only by association name, so swapping the
 * keys would exchange the outcomes without any type error. Single links are set by replacing list
 * contents, and the rule list is edited in place.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "ARLGRP", "LOGICALENGINE_NET" )]
   [SerializableAttribute()]
	[Association( "AeeRuleGroup", "CompanyTransRuleGroup", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleGroup", "RuleSetGroup", 1, AggregationType.Composition, false )]
	[Association( "RuleResultFailed", "RuleResult", 1, AggregationType.Composition, true )]
	[Association( "RuleResultPassed", "RuleResult", 1, AggregationType.Composition, true )]
	[Association( "AeeRuleGroup", "AGTHistory", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleGroup", "RuleGroupAction", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleGroup", "RuleGroupFeatures", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleGroup", "RuleGroupReport", 0, AggregationType.Composition, false )]
	[Association( "AeeRuleGroup", "AGTPush", 0, AggregationType.Composition, false )]
	[Association( "AeeRule", "AeeRule", 0, AggregationType.Aggregation, true )]
	public class AeeRuleGroup : DocumentEntity
	{
      private AeeRuleGroupIsNull m_IsNull;
      public AeeRuleGroupIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		/// <summary>
		/// PreProcessor takes 0 as its second argument, while Description takes 255.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "Description", 255, typeof( string ) );
			AddAttributeInfo( "PreProcessor", 0, typeof( string ) );
		}

      public AeeRuleGroup()
      {
         InitialiseAttributes();
         m_IsNull = new AeeRuleGroupIsNull( Attributes );
      }
		
		#endregion

      #region Association Names
      public static class Association
      {
        public const string RuleResultFailed = "RuleResultFailed";
        public const string RuleResultPassed = "RuleResultPassed";
        public const string AeeRule = "AeeRule";
      }
      #endregion
      #region Attribute Names
      public static class Attribute
      {
        public const string Description = "Description";
        public const string PreProcessor = "PreProcessor";
      }
      #endregion
			
		#region Properties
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
	
		public string PreProcessor
		{
			get
			{
				return Attributes["PreProcessor"].Value as string;
			}
			set
			{
				Attributes["PreProcessor"].Value = value;
			}
		}
		
		#endregion
		
		#region Associations
		/// <summary>
		/// Reads the failure outcome as one object; the setter replaces whatever RuleResult was
		/// linked before.
		/// </summary>
		public RuleResult RuleResultFailed
		{
			get
			{
				return (RuleResult)Associated["RuleResultFailed"].AsObject;
			}
			set
			{
				Associated["RuleResultFailed"].AsList.Replace( value );
			}
		}
		public RuleResult RuleResultPassed
		{
			get
			{
				return (RuleResult)Associated["RuleResultPassed"].AsObject;
			}
			set
			{
				Associated["RuleResultPassed"].AsList.Replace( value );
			}
		}
		/// <summary>
		/// Typed list of the group's rules; it has no setter, so add and remove rules on the
		/// returned list.
		/// </summary>
		public EntityList<AeeRule> AeeRule
		{
			get
			{
				return (EntityList<AeeRule>)Associated["AeeRule"].AsList;
			}
		}
		
		#endregion
	}
	#endregion
}
