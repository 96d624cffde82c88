/*
 * Links one AoChecklist to one AeeBusRole and one AoSettings record, and carries a single Active
 * flag. The flag lives in the inherited Attributes collection and the three links live in
 * Associated, each looked up by the constants in the nested classes. InitialiseAttributes runs
 * before the IsNull helper is built over the collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// The three links declared with 1 and true have typed properties. The AoChkLstByComp link to
  /// AoSlvgChecklist, declared with 0 and false, has none here.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "AOSCBC", "AOSalvage_NET")]
  [Association("AoSettings", "AoSettings", 1, AggregationType.Composite, true)]
  [Association("AoChecklist", "AoChecklist", 1, AggregationType.Composite, true)]
  [Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composite, true)]
  [Association("AoChkLstByComp", "AoSlvgChecklist", 0, AggregationType.Composite, false)]
  public class AoChkLstByComp 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoChkLstByCompIsNull m_IsNull;
    public AoChkLstByCompIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      AddAttributeInfo(Attribute.Active, 0, typeof (System.Boolean));
    }

    public AoChkLstByComp()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoChkLstByCompIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstByComp.Active
    /// </summary>
    public System.Boolean 
                Active
    {
      get
      {
        // Unboxing throws NullReferenceException if no Boolean has been stored, unlike string
        // getters that use as and return null.
        return (System.Boolean)Attributes[Attribute.Active].Value;
      }
      set
      {
        Attributes[Attribute.Active].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstByComp.AoSettings
    /// </summary>
    public AoSettings AoSettings
    {
      get
      {
        return (AoSettings)Associated[Association.AoSettings].AsObject;
      }
      set
      {
        Associated[Association.AoSettings].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstByComp.AoChecklist
    /// </summary>
    public AoChecklist AoChecklist
    {
      get
      {
        return (AoChecklist)Associated[Association.AoChecklist].AsObject;
      }
      set
      {
        Associated[Association.AoChecklist].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstByComp.AeeBusRole
    /// </summary>
    public AeeBusRole AeeBusRole
    {
      get
      {
        // The property, the association constant and the target type all share the name
        // AeeBusRole. In this line the cast refers to the type and the index refers to the
        // constant.
        return (AeeBusRole)Associated[Association.AeeBusRole].AsObject;
      }
      set
      {
        Associated[Association.AeeBusRole].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoSettings = "AoSettings";
      public const string AoChecklist = "AoChecklist";
      public const string AeeBusRole = "AeeBusRole";
    }
    public static class Attribute
    {
      public const string Active = "Active";
    }
  }
}
