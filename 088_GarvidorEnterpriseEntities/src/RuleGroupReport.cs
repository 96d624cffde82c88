/*
 * Joins an AeeRuleGroup to a ReportDefinition; ReportDefinition in turn names RuleGroupReport in
 * one of its Association attributes without exposing an accessor. No scalar attributes are
 * registered. The constructor calls the empty InitialiseAttributes and then builds
 * RuleGroupReportIsNull over Attributes. Each property casts the entry read as one object and
 * writes through its list form with Replace.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RGRPDF", "GalvoVan_NET")]
  [Association("ReportDefinition", "ReportDefinition", 1, AggregationType.Component, true)]
  [Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Component, true)]
  public class RuleGroupReport : DocumentEntity
  {
    private RuleGroupReportIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RuleGroupReportIsNull IsNull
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
      public const string ReportDefinition = "ReportDefinition";
      public const string AeeRuleGroup = "AeeRuleGroup";
    }

    public RuleGroupReport()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new RuleGroupReportIsNull(Attributes);
    }

    /// <summary>
    /// A null object from the entry casts to null, while an entity of another type throws
    /// InvalidCastException.
    /// </summary>
    public ReportDefinition ReportDefinition
    {
      get
      {
        return (ReportDefinition)Associated["ReportDefinition"].AsObject;
      }
      set
      {
        Associated["ReportDefinition"].AsList.Replace(value);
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
