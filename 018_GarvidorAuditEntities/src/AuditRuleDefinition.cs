/*
 * Defines a persisted audit rule: seven named attributes are declared in the constructor and then
 * read and written by name through typed properties. The string keys used in InitialiseAttributes,
 * in the properties and in the nested Attribute constants must match exactly. The class attributes
 * store it in table AURULD, keyed on OBID, and declare a link to at least one AuditRuleSet.
 * ToString prints only the attributes that its IsNull companion reports as set.
 */
using System;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;


namespace Garvidor.AuditEntities {

	[Serializable()]
	[PersistenceInfo(
        /* Key attribute name */                    "OBID",
        /* Table name */                            "AURULD",
        /* Datasource name */                       "DSL_AUDIT"
    )]
	[Association(
        /* Association name */                      "AuditRuleDefinition",
        /* Associated class */                      "AuditRuleSet",
        /* Minimum items associated */              1,
        /* Aggregation type */                      AggregationType.None,
        /* Integrity of link          */            false
    )]
public class AuditRuleDefinition : DocumentEntity {

/// <summary>
/// A null-state view over this entity's attribute collection. ToString checks it so that unset
/// values are skipped rather than cast.
/// </summary>
private AuditRuleDefinitionIsNull m_IsNull;
public AuditRuleDefinitionIsNull IsNull { get { return m_IsNull; } }

#region class interface

/// <summary>
/// Declares each attribute's name, maximum length and type. The properties below cast Value to the
/// type given here, so a type change must be made in both places. MaxLength is 0 for the enum and
/// int entries and for RuleData.
/// </summary>
private void InitialiseAttributes() {
            AddAttributeInfo(
                /*AttributeName*/               "AuditRuleClassT",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(AuditRuleClassEnum));
            AddAttributeInfo(
                /*AttributeName*/               "Description",
                /*MaxLength*/                   128,
                /*Type*/                        typeof(string));
            AddAttributeInfo(
                /*AttributeName*/               "FailureAction",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(AuditRuleActionEnum));
            AddAttributeInfo(
                /*AttributeName*/               "RuleData",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(string));
            AddAttributeInfo(
                /*AttributeName*/               "RuleType",
                /*MaxLength*/                   50,
                /*Type*/                        typeof(string));
            AddAttributeInfo(
                /*AttributeName*/               "SequenceNumber",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(int));
            AddAttributeInfo(
                /*AttributeName*/               "Tag",
                /*MaxLength*/                   64,
                /*Type*/                        typeof(string));
		}

public 		AuditRuleDefinition() {
            InitialiseAttributes();
            // IsNull is built after InitialiseAttributes, so the collection passed to it already
            // holds all seven entries.
            m_IsNull = new AuditRuleDefinitionIsNull(Attributes);
        }

		#endregion

   
		#region attribute properties

		public AuditRuleClassEnum AuditRuleClassT {
			get { return (AuditRuleClassEnum)Attributes["AuditRuleClassT"].Value; }
			set { Attributes["AuditRuleClassT"].Value = value; }
		}

		public string Description {
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public AuditRuleActionEnum FailureAction {
			get { return (AuditRuleActionEnum)Attributes["FailureAction"].Value; }
			set { Attributes["FailureAction"].Value = value; }
		}

		public string RuleData {
			get { return Attributes["RuleData"].Value as string; }
			set { Attributes["RuleData"].Value = value; }
		}

		public string RuleType {
			get { return Attributes["RuleType"].Value as string; }
			set { Attributes["RuleType"].Value = value; }
		}

		/// <summary>
		/// Unboxing to int throws if Value is null, so check IsNull.SequenceNumber before reading.
		/// The string properties use as and return null instead.
		/// </summary>
		public int SequenceNumber {
			get { return (int)Attributes["SequenceNumber"].Value; }
			set { Attributes["SequenceNumber"].Value = value; }
		}

		public string Tag {
			get { return Attributes["Tag"].Value as string; }
			set { Attributes["Tag"].Value = value; }
		}
		#endregion

		#region operations

    /// <summary>
    /// Adds at most three lines, covering only Description, class type and failure action. For
    /// example, Description "Check totals" gives "Description - Check totals,". An entity with none
    /// of the three set returns an empty string.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      if (!IsNull.Description)    sb.AppendLine(string.Format("Description - {0},", Description));

      if (!IsNull.AuditRuleClassT)
      {
        // When AxEnum has no text for the value, the enum member name is used instead.
        String enumText = AxEnum.Instance.GetText(typeof(AuditRuleClassEnum), AuditRuleClassT);
        sb.AppendLine(string.Format("Rule Class Type - {0},", enumText ?? AuditRuleClassT.ToString()));
      }

      if (!IsNull.FailureAction)
      {
        String enumText = AxEnum.Instance.GetText(typeof(AuditRuleActionEnum), FailureAction);
        sb.AppendLine(string.Format("Failure Action - {0}", enumText ?? FailureAction.ToString()));
      }

      return sb.ToString();
    }

		#endregion

		/// <summary>
		/// Name constants that match the attribute keys, for code that addresses attributes by
		/// name.
		/// </summary>
		public static class Attribute {
			public const string AuditRuleClassT = "AuditRuleClassT";
			public const string Description = "Description";
			public const string FailureAction = "FailureAction";
			public const string RuleData = "RuleData";
			public const string RuleType = "RuleType";
			public const string SequenceNumber = "SequenceNumber";
			public const string Tag = "Tag";
		}
	}
}
