/*
 * Joins an AeeRuleGroup to a FeaturesByCompany entity and has no scalar attributes of its own.
 * InitialiseAttributes is empty, but the constructor still calls it and builds
 * RuleGroupFeaturesIsNull over Attributes, in the same order as the other entities. Both
 * properties read their association as a single object and set it through the entry's list form.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RLGFTS", "GalvoVan_NET")]
  [Association("FeatureByCompany", "FeaturesByCompany", 1, AggregationType.Component, true)]
  [Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Component, true)]
	public class RuleGroupFeatures : DocumentEntity
  {
    private RuleGroupFeaturesIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RuleGroupFeaturesIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {
    }
    public static class Association
    {
      public const string FeatureByCompany = "FeatureByCompany";
      public const string AeeRuleGroup = "AeeRuleGroup";
    }

    public RuleGroupFeatures()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new RuleGroupFeaturesIsNull(Attributes);
    }


		/// <summary>
		/// The association key is the singular FeatureByCompany while the returned type is
		/// FeaturesByCompany. The key must match the class-level Association attribute and the
		/// constant exactly.
		/// </summary>
		public FeaturesByCompany FeatureByCompany
		{
      get
      {
        return (FeaturesByCompany)Associated["FeatureByCompany"].AsObject;
      }
      set
      {
        Associated["FeatureByCompany"].AsList.Replace(value);
      }
		}
		public AeeRuleGroup AeeRuleGroup
		{
      get
      {
        return (AeeRuleGroup)Associated["AeeRuleGroup"].AsObject;
      }
      set
      {
        Associated["AeeRuleGroup"].AsList.Replace(value);
      }
		}
	}
}
