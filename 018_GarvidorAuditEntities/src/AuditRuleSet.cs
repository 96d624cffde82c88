/*
 * Defines an audit rule set: a named entity with a description, a warning limit, a warning
 * recipient, a deletion flag and a last-updated time, stored in table ARULST and keyed on OBID.
 * Attributes are registered in the constructor and accessed by string key through typed
 * properties. Linked entities are reached through the Associated collection, either as a single
 * object or as a typed list. The rule-definition association shares its name with the one that
 * AuditRuleDefinition declares back to this class, and the same holds for AuditSchemeCriteria
 * under the name "AuditRuleSet". ToString summarises only the name, description, warning limit and
 * recipient.
 */
using System;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{

  [Serializable()]
  [PersistenceInfo(
    /* Key attribute name */ "OBID",
    /* Table name */ "ARULST",
    /* Datasource name */ "DSL_AUDIT"
    )]
  [Association(
        /* Association name */  "AuditRuleSet",
        /* Associated class */  "AuditAutoAuth",
        /* Minimum items associated */ 0,
        /* Aggregation type */         AggregationType.Aggregation,
        /* Integrity of link          */false
    )]
  [Association(
        /* Association name */  "AuditRuleSet",
        /* Associated class */  "AuditOutwardRouting",
        /* Minimum items associated */ 0,
        /* Aggregation type */         AggregationType.Aggregation,
        /* Integrity of link          */false
    )]
  [Association(
        /* Association name */  "AuditRuleSet",
        /* Associated class */  "AuditMultiRoute",
        /* Minimum items associated */ 0,
        /* Aggregation type */         AggregationType.Aggregation,
        /* Integrity of link          */false
    )]
    [Association(
        /* Association name */  "AuditMailTemplate",
        /* Associated class */  "AuditMailTemplate",
        /* Minimum items associated */ 1,
        /* Aggregation type */         AggregationType.Aggregation,
        /* Integrity of link          */ true
    )]
    [Association(
        /* Association name */          "AuditRuleSet",
        /* Associated class */          "RulesetNotificationMask",
        /* Minimum items associated */  1,
        /* Aggregation type */          AggregationType.Aggregation,
        /* Integrity of link          */ false
    )]
    [Association(
        /* Association name */          "AeeBusRole",
        /* Associated class */          typeof(AeeBusRole),
        /* Minimum items associated */  1,
        /* Aggregation type */          AggregationType.Aggregation,
        /* Integrity of link          */ true
    )]
    [Association(
      /* Association name */          "AuditRuleDefinition",
      /* Associated class */          "AuditRuleDefinition",
      /* Minimum items associated */  0,
      /* Aggregation type */          AggregationType.None,
      /* Integrity of link          */ true
  )]
  [Association(
        /* Association name */          "AuditRuleSet",
        /* Associated class */          "AuditSchemeCriteria",
        /* Minimum items associated */  1,
        /* Aggregation type */          AggregationType.Aggregation,
        /* Integrity of link          */ false
    )]
    [Association(
        /* Association name */          "AuditRateParameter",
        /* Associated class */          "AuditRateParameter",
        /* Minimum items associated */  0,
        /* Aggregation type */          AggregationType.None,
        /* Integrity of link          */ true
    )]
  public class AuditRuleSet : DocumentEntity
  {

    // A null-state view over the same attribute collection. It guards the reads in ToString.
    private AuditRuleSetIsNull m_IsNull;
    public AuditRuleSetIsNull IsNull { get { return m_IsNull; } }

    #region class interface

    // Only Description (128) and Name (64) are given a maximum length. The int, enum, bool and
    // DateTime entries pass 0.
    private void InitialiseAttributes()
    {
      AddAttributeInfo(
          /*AttributeName*/               "Description",
          /*MaxLength*/                   128,
          /*Type*/                        typeof(string));
      AddAttributeInfo(
          /*AttributeName*/               "MaxWarnings",
          /*MaxLength*/                   0,
          /*Type*/                        typeof(int));
      AddAttributeInfo(
          /*AttributeName*/               "Name",
          /*MaxLength*/                   64,
          /*Type*/                        typeof(string));
      AddAttributeInfo(
          /*AttributeName*/               "SendWarningTo",
          /*MaxLength*/                   0,
          /*Type*/                        typeof(AuditWarningMailRecipientEnum));
      AddAttributeInfo(
          /*AttributeName*/               "IsDeleted",
          /*MaxLength*/                   0,
          /*Type*/                        typeof(bool));
      AddAttributeInfo(
          /*AttributeName*/               "LastUpdated",
          /*MaxLength*/                   0,
          /*Type*/                        typeof(System.DateTime));
    }

    public AuditRuleSet()
    {
      InitialiseAttributes();
      // IsNull is created after every attribute has been added, so the collection it receives is
      // complete.
      m_IsNull = new AuditRuleSetIsNull(Attributes);
    }

    #endregion

    #region attribute properties

    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }

    // Unboxing a null Value to int throws, so an unset MaxWarnings must be checked through IsNull
    // before it is read.
    public int MaxWarnings
    {
      get { return (int)Attributes["MaxWarnings"].Value; }
      set { Attributes["MaxWarnings"].Value = value; }
    }

    public string Name
    {
      get { return Attributes["Name"].Value as string; }
      set { Attributes["Name"].Value = value; }
    }

    public AuditWarningMailRecipientEnum SendWarningTo
    {
      get { return (AuditWarningMailRecipientEnum)Attributes["SendWarningTo"].Value; }
      set { Attributes["SendWarningTo"].Value = value; }
    }

    #endregion

    // Names of the four associations exposed as properties below. They must match the strings
    // passed to Associated.
    public static class Association
    {
      public const String AeeBusRole = "AeeBusRole";
      public const String AuditRuleDefinition = "AuditRuleDefinition";
      public const String AuditRateParameter = "AuditRateParameter";
      public const String AuditMailTemplate = "AuditMailTemplate";
    }


    // Backed by the same attribute collection as the properties above. The cast throws on a null
    // Value, and ToString never prints this or LastUpdated.
    public bool IsDeleted
    {
      get { return (bool)Attributes["IsDeleted"].Value; }
      set { Attributes["IsDeleted"].Value = value; }
    }

    public System.DateTime LastUpdated
    {
      get { return (System.DateTime)Attributes["LastUpdated"].Value; }
      set { Attributes["LastUpdated"].Value = value; }
    }

    #region association properties
    // Single-valued link: the getter reads the object view of the entry, while the setter goes
    // through the list view and calls Replace with the new value.
    public AeeBusRole AeeBusRole
    {
      get
      {
        return (AeeBusRole)Associated["AeeBusRole"].AsObject;
      }
      set
      {
        Associated["AeeBusRole"].AsList.Replace(value);
      }
    }

    // There is no setter, so the list instance can't be swapped. Members are added or removed
    // through the returned EntityList, whose cast requires AsList to be of that type.
    public EntityList<AuditRuleDefinition> AuditRuleDefinition
    {
      get
      {
        return (EntityList<AuditRuleDefinition>)Associated["AuditRuleDefinition"].AsList;
      }
    }

    // Follows the same list pattern as AuditRuleDefinition. The association is declared with a
    // minimum of 0.
    public EntityList<AuditRateParameter> AuditRateParameter
    {
      get
      {
        return (EntityList<AuditRateParameter>)Associated["AuditRateParameter"].AsList;
      }
    }

    // Follows the same object-get, list-Replace pattern as AeeBusRole.
    public AuditMailTemplate AuditMailTemplate
    {
      get
      {
        return (AuditMailTemplate)Associated["AuditMailTemplate"].AsObject;
      }
      set
      {
        Associated["AuditMailTemplate"].AsList.Replace(value);
      }
    }
    #endregion

    #region operations

    // Adds one line per set value, in a fixed order: name, description, warning limit, recipient.
    // For example, MaxWarnings 3 gives "Max Warnings - 3,". The recipient line has no trailing
    // comma, and unset values add nothing.
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      if (!IsNull.Name) sb.AppendLine(string.Format("Name - {0},", Name));
      if (!IsNull.Description) sb.AppendLine(string.Format("Description - {0},", Description));
      if (!IsNull.MaxWarnings) sb.AppendLine(string.Format("Max Warnings - {0},", MaxWarnings));
      if (!IsNull.SendWarningTo)
      {
        // If AxEnum returns null, the recipient enum's member name is printed instead.
        String enumText = AxEnum.Instance.GetText(typeof(AuditWarningMailRecipientEnum), SendWarningTo);
        sb.AppendLine(string.Format("Send Warnings to - {0}", enumText ?? SendWarningTo.ToString()));
      }
      return sb.ToString();
    }


    #endregion

    // Name constants for the six attribute keys registered in InitialiseAttributes.
    public static class Attribute
    {
      public const string Description = "Description";
      public const string MaxWarnings = "MaxWarnings";
      public const string Name = "Name";
      public const string SendWarningTo = "SendWarningTo";
      public const string IsDeleted = "IsDeleted";
      public const string LastUpdated = "LastUpdated";
    }
  }
}
