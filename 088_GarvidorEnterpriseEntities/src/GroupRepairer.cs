/*
 * Links three business-role records, Repairer, Group and Insurer, into one persistable entity with
 * no scalar attributes of its own. InitialiseAttributes registers nothing, so the
 * GroupRepairerIsNull wrapper is built over an Attributes collection that this class leaves empty.
 * All of the record's state lives in the base Associated collection under the three names. Each
 * link is typed AeeBusRole, so the key string is the only thing that tells the roles apart.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "GRPREP"<br></br>
  /// network for use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "GRPREP", "WORKFLOWPACKAGE")]
  [ AssociationAttribute("Repairer", "AeeBusRole", 1, AggregationType.Composition, true)]
  [ AssociationAttribute("Group", "AeeBusRole", 1, AggregationType.Composition, true)]
  [ AssociationAttribute("Insurer", "AeeBusRole", 1, AggregationType.Composition, true)]
  public class GroupRepairer : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Because no attributes are registered, this wrapper has no entries of this class to report
    /// on.
    /// </summary>
    private GroupRepairerIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GroupRepairer object.
    /// </summary>
    public GroupRepairerIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    /// <summary>
    /// Adds no attributes, so calling it from the constructor has no effect for this record.
    /// </summary>
    private void InitialiseAttributes()
    {
    }

    /// <summary>
    /// Constructs a default GroupRepairer object.
    /// </summary>
    public GroupRepairer()
    {
      InitialiseAttributes();
      m_IsNull = new GroupRepairerIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the Repairer entity..
    /// </summary>
    public AeeBusRole Repairer
    {
      // All three properties return AeeBusRole. Swapping the key strings between them would still
      // compile and would read or write the wrong role.
      get { return (AeeBusRole)(base.Associated["Repairer"].AsObject); }
      // Assignment goes through Replace on the list view of the Repairer entry, and the getter
      // reads the same entry back through AsObject.
      set { base.Associated["Repairer"].AsList.Replace(value); }
    }

    /// <summary>
    /// Gets and sets the Group entity..
    /// </summary>
    public AeeBusRole Group
    {
      get { return (AeeBusRole)(base.Associated["Group"].AsObject); }
      // Group uses its own Associated entry, so setting it leaves Repairer and Insurer untouched.
      set { base.Associated["Group"].AsList.Replace(value); }
    }

    /// <summary>
    /// Gets and sets the Insurer entity..
    /// </summary>
    public AeeBusRole Insurer
    {
      get { return (AeeBusRole)(base.Associated["Insurer"].AsObject); }
      // The getter cast returns null when no insurer is linked and throws InvalidCastException if
      // the entry holds something other than an AeeBusRole.
      set { base.Associated["Insurer"].AsList.Replace(value); }
    }

    #region Constants

    /// <summary>
    /// Constants for the Associations associated with the GroupRepairer Entity class.
    /// </summary>
    public static class Association
    {
      /// <summary>
      /// Association "Repairer"
      /// </summary>
      public const string Repairer = "Repairer";
      /// <summary>
      /// Association "Group"
      /// </summary>
      public const string Group = "Group";
      /// <summary>
      /// Association "Insurer"
      /// </summary>
      public const string Insurer = "Insurer";
    }
    #endregion

  }
}
