/*
 * Configures one action for an AeeRuleGroup: which AGTActionEnum action runs, whether it is
 * enabled and for which system. The three values are registered in InitialiseAttributes before
 * RuleGroupActionIsNull wraps Attributes, and the properties read and write them by key. The
 * AeeRuleGroup property reads its association as a single object and sets it through the entry's
 * list form. The associations naming AGTPushConfigFTP and AGTPushConfigINS have no accessor here.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
  [PersistenceInfo("OBID", "RGPACT", "GalvoVan_NET")]
  [Association("RuleGroupAction", "AGTPushConfigFTP", 0, AggregationType.Component, false)]
  [Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Component, true)]
  [Association("RuleGroupAction", "AGTPushConfigINS", 0, AggregationType.Component, false)]
  public class RuleGroupAction : DocumentEntity
  {
    private RuleGroupActionIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RuleGroupActionIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      AddAttributeInfo("Action"   , 00  , typeof(AGTActionEnum) );
      AddAttributeInfo("Enabled"  , 00  , typeof(System.Boolean));
      AddAttributeInfo("System"   , 00  , typeof(SystemEnum)    );

    }
    public static class Association
    {
      public const string AeeRuleGroup = "AeeRuleGroup";
    }
    public static class Attribute
    {
      public const string Action = "Action";
      public const string Enabled = "Enabled";
      public const string System = "System";
    }

    public RuleGroupAction()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new RuleGroupActionIsNull(Attributes);
    }

    public AGTActionEnum Action
    {
      get { return (AGTActionEnum)Attributes["Action"].Value; }
      set { Attributes["Action"].Value = value; }
    }
    /// <summary>
    /// Enabled unboxes to bool, so a null stored value throws NullReferenceException rather than
    /// reading as false. This class does not consult the flag itself.
    /// </summary>
    public bool Enabled
    {
      get { return (System.Boolean)Attributes["Enabled"].Value; }
      set { Attributes["Enabled"].Value = value; }
    }
    /// <summary>
    /// As in ReportDefinition, this member named System takes precedence over the System namespace
    /// in expressions inside the class. Type positions, such as the System.Boolean cast above,
    /// still resolve to the namespace.
    /// </summary>
    public SystemEnum System
    {
      get { return (SystemEnum)Attributes["System"].Value; }
      set { Attributes["System"].Value = value; }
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
