/*
 * Represents a zone with a numeric ZoneID and a text label, linked to a list of MaceArea entities.
 * It is also declared under the MaceZone role against MaceDef. Only the MaceArea role has an
 * accessor and an Association constant; the MaceDef link exists only as the class-level
 * declaration.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "MCEZON")]
  [Association("MaceArea", "MaceArea", 0, AggregationType.None, true)]
  [Association("MaceZone", "MaceDef", 1, AggregationType.None, false)]
  public class MaceZone : DocumentEntity
  {
    #region IsNull

    private MaceZoneIsNull m_IsNull;

    public MaceZoneIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    private void InitialiseAttributes()
    {
      AddAttributeInfo("Text", 20, typeof(String));
      AddAttributeInfo("ZoneID", 0, typeof(int));
    }

    public MaceZone()
    {
      InitialiseAttributes();
      m_IsNull = new MaceZoneIsNull(Attributes);
    }

    public String Text
    {
      get { return Attributes["Text"].Value as String; }
      set { Attributes["Text"].Value = value; }
    }

    public int ZoneID
    {
      get { return (int)Attributes["ZoneID"].Value; }
      set { Attributes["ZoneID"].Value = value; }
    }

    public EntityList<MaceArea> MaceArea
    {
      // Returns the MaceArea role as a typed list. Like the other list roles in these entities, it
      // is declared with 0 and true and has no setter.
      get { return (EntityList<MaceArea>)Associated["MaceArea"].AsList; }
    }

    #region Attribute names
    public static class Attribute 
    {
      public const String Text = "Text";
      public const String ZoneID = "ZoneID";
    }
    #endregion
    #region Role names
    public static class Association 
    {
      public const String MaceArea = "MaceArea";
    }
    #endregion
  }
}
