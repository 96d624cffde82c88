/*
 * Holds only a link to one AoCaseConfig and registers no attributes of its own.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Unlike the other entities here, this class has no PersistenceInfo attribute.
  /// </summary>
  [Serializable]
  [Association("AoCaseConfig", "AoCaseConfig", 1, AggregationType.Composite, true)]
  public class AoConfigPctNotif 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoConfigPctNotifIsNull m_IsNull;
    public AoConfigPctNotifIsNull IsNull { get { return m_IsNull; }}

    /// <summary>
    /// Left empty, so the IsNull helper built in the constructor wraps an Attributes collection to
    /// which this class adds nothing.
    /// </summary>
    private void InitialiseAttributes()
    {
    }

    public AoConfigPctNotif()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoConfigPctNotifIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoConfigPctNotif.AoCaseConfig
    /// </summary>
    public AoCaseConfig AoCaseConfig
    {
      get
      {
        return (AoCaseConfig)Associated[Association.AoCaseConfig].AsObject;
      }
      set
      {
        // Replaces the config link through AsList.Replace.
        Associated[Association.AoCaseConfig].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoCaseConfig = "AoCaseConfig";
    }
  }
}
