/*
 * Describes one operation with a numeric code and a description, and exposes the MaceZ99OpText
 * rows linked to it. Attributes and the role are looked up by string name. The literals, the
 * Attribute and Association constants and the class-level declaration must therefore agree.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "MZ99OP")]
  [Association("MaceZ99OpText", "MaceZ99OpText", 0, AggregationType.None, true)]
  public class MaceZ99Ops : DocumentEntity
  {
    #region IsNull

    private MaceZ99OpsIsNull m_IsNull;

    public MaceZ99OpsIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    private void InitialiseAttributes()
    {
      AddAttributeInfo("Description", 30, typeof(String));
      AddAttributeInfo("Operation", 0, typeof(int));
    }

    public MaceZ99Ops()
    {
      InitialiseAttributes();
      m_IsNull = new MaceZ99OpsIsNull(Attributes);
    }

    public String Description
    {
      get { return Attributes["Description"].Value as String; }
      set { Attributes["Description"].Value = value; }
    }

    public int Operation
    {
      get { return (int)Attributes["Operation"].Value; }
      set { Attributes["Operation"].Value = value; }
    }

    public EntityList<MaceZ99OpText> MaceZ99OpText
    {
      // Casts the role's list to EntityList<MaceZ99OpText>, and throws InvalidCastException if the
      // list is of another type. The property has no setter, so callers change the linked rows
      // through the returned list.
      get { return (EntityList<MaceZ99OpText>)Associated["MaceZ99OpText"].AsList; }
    }

    #region Attribute names
    public static class Attribute 
    {
      public const String Description = "Description";
      public const String Operation = "Operation";
    }
    #endregion
    #region Role names
    public static class Association 
    {
      public const String MaceZ99OpText = "MaceZ99OpText";
    }
    #endregion
  }
}
