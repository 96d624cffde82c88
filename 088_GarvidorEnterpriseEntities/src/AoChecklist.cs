/*
 * Defines a checklist item with a description, linked to one AoChkLstCat category and one
 * AoChkLstType. The description lives in the inherited Attributes collection and both links live
 * in Associated, all keyed by the nested constants. The constructor registers the attribute before
 * it builds the IsNull helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// PersistenceInfo names AOSCHL under AOSalvage_NET rather than AlneTia. The AoChecklist link
  /// to AoChkLstByComp, declared with 0 and false, has no typed property or constant here.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "AOSCHL", "AOSalvage_NET")]
  [Association("AoChkLstCat", "AoChkLstCat", 1, AggregationType.Composite, true)]
  [Association("AoChecklist", "AoChkLstByComp", 0, AggregationType.Composite, false)]
  [Association("AoChkLstType", "AoChkLstType", 1, AggregationType.Composite, true)]
  public class AoChecklist 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoChecklistIsNull m_IsNull;
    public AoChecklistIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // Description is registered with size 80, the same size as AoChkLstCat.Description.
      AddAttributeInfo(Attribute.Description, 80, typeof (System.String));
    }

    public AoChecklist()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoChecklistIsNull(Attributes);
    }

    public System.String 
                Description
    {
      get
      {
        return Attributes[Attribute.Description].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.Description].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChecklist.AoChkLstCat
    /// </summary>
    public AoChkLstCat AoChkLstCat
    {
      get
      {
        // Casts the single linked object. The setter replaces it through AsList.Replace.
        return (AoChkLstCat)Associated[Association.AoChkLstCat].AsObject;
      }
      set
      {
        Associated[Association.AoChkLstCat].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChecklist.AoChkLstType
    /// </summary>
    public AoChkLstType AoChkLstType
    {
      get
      {
        return (AoChkLstType)Associated[Association.AoChkLstType].AsObject;
      }
      set
      {
        Associated[Association.AoChkLstType].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoChkLstCat = "AoChkLstCat";
      public const string AoChkLstType = "AoChkLstType";
    }
    public static class Attribute
    {
      public const string Description = "Description";
    }
  }
}
