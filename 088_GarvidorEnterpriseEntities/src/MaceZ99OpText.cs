/*
 * Holds one line of text keyed by an Operation number. It declares the link back to MaceZ99Ops
 * under the same role name, MaceZ99OpText, that MaceZ99Ops uses for its list. Unlike the
 * MaceZ99Ops side, this declaration passes 1 and false. This class offers no property or
 * Association constant for the link, so renaming the role means changing both class-level
 * declarations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "MZ99OT")]
  [Association("MaceZ99OpText", "MaceZ99Ops", 1, AggregationType.None, false)]
  public class MaceZ99OpText : DocumentEntity
  {
    #region IsNull

    private MaceZ99OpTextIsNull m_IsNull;

    public MaceZ99OpTextIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    private void InitialiseAttributes()
    {
      AddAttributeInfo("Operation", 0, typeof(int));
      AddAttributeInfo("Text", 40, typeof(String));
    }

    public MaceZ99OpText()
    {
      InitialiseAttributes();
      m_IsNull = new MaceZ99OpTextIsNull(Attributes);
    }

    public int Operation
    {
      get { return (int)Attributes["Operation"].Value; }
      set { Attributes["Operation"].Value = value; }
    }

    public String Text
    {
      get { return Attributes["Text"].Value as String; }
      set { Attributes["Text"].Value = value; }
    }

    #region Attribute names
    public static class Attribute 
    {
      public const String Operation = "Operation";
      public const String Text = "Text";
    }
    #endregion
  }
}
