/*
 * Stores a checklist category as a short code and a description, both strings in the inherited
 * Attributes collection. The constructor registers them before it builds the IsNull helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Declares only a link named AoChkLstCat to AoChecklist, with 0 and false. The class exposes no
  /// typed association property and no Association constant for it.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "AOSCLC", "AOSalvage_NET")]
  [Association("AoChkLstCat", "AoChecklist", 0, AggregationType.Composite, false)]
  public class AoChkLstCat 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoChkLstCatIsNull m_IsNull;
    public AoChkLstCatIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // Code gets size 5 and Description gets size 80.
      AddAttributeInfo(Attribute.Code, 5, typeof (System.String));
      AddAttributeInfo(Attribute.Description, 80, typeof (System.String));
    }

    public AoChkLstCat()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoChkLstCatIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstCat.Code
    /// </summary>
    public System.String 
                Code
    {
      get
      {
        return Attributes[Attribute.Code].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.Code].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoChkLstCat.Description
    /// </summary>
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
    /// There is no nested Association class here, which matches the lack of association properties.
    /// </summary>
    public static class Attribute
    {
      public const string Code = "Code";
      public const string Description = "Description";
    }
  }
}
