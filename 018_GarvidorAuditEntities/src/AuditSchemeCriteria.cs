/*
 * Defines the scheme criteria entity: it holds an audit scheme selection string, a deletion flag
 * and a last-updated time, stored in table AREASC and keyed on OBID. The entity declares links,
 * each with a minimum of one, to an AuditRuleSet and to an AeeBusRole. Attributes are registered
 * by name in the constructor and read through typed properties. Both links are single objects,
 * read via AsObject and replaced via the list view.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;


namespace Garvidor.AuditEntities {
	[Serializable()]
	[PersistenceInfo(
        /* Key attribute name */                    "OBID",
        /* Table name */                            "AREASC",
        /* Datasource name */                       "DSL_AUDIT"
    )]
	[Association(
        /* Association name */                      "AuditRuleSet",
        /* Associated class */                      "AuditRuleSet",
        /* Minimum items associated */              1,
        /* Aggregation type */                      AggregationType.Aggregation,
        /* Integrity of link          */            true
    )]
	[Association(
        /* Association name */                      "AeeBusRole",
        /* Associated class */                      typeof(AeeBusRole),
        /* Minimum items associated */              1,
        /* Aggregation type */                      AggregationType.Aggregation,
        /* Integrity of link          */            true
    )]
public class AuditSchemeCriteria : DocumentEntity {
    private AuditSchemeCriteriaIsNull m_IsNull;
    public AuditSchemeCriteriaIsNull IsNull { get { return m_IsNull; } }

#region class interface

/// <summary>
/// AuditSchemeSelection is a string but passes MaxLength 0, the same value given to the bool and
/// DateTime entries.
/// </summary>
private void InitialiseAttributes() {
              AddAttributeInfo(
                /*AttributeName*/               "AuditSchemeSelection",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(string));
            AddAttributeInfo(
                /*AttributeName*/               "IsDeleted",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(bool));
            AddAttributeInfo(
                /*AttributeName*/               "LastUpdated",
                /*MaxLength*/                   0,
                /*Type*/                        typeof(System.DateTime));
		}

   public AuditSchemeCriteria() {
            InitialiseAttributes();
            // Built after the three attributes are added, so IsNull receives the full collection.
            m_IsNull = new AuditSchemeCriteriaIsNull(Attributes);
        }

		#endregion

   
		#region attribute properties

		public string AuditSchemeSelection {
			get { return Attributes["AuditSchemeSelection"].Value as string; }
			set { Attributes["AuditSchemeSelection"].Value = value; }
		}

		/// <summary>
		/// This unboxing cast, and the one for LastUpdated, throws if Value is null. Check IsNull
		/// first when the value may be unset.
		/// </summary>
		public bool IsDeleted {
			get { return (bool)Attributes["IsDeleted"].Value; }
			set { Attributes["IsDeleted"].Value = value; }
		}

		public System.DateTime LastUpdated {
			get { return (System.DateTime)Attributes["LastUpdated"].Value; }
			set { Attributes["LastUpdated"].Value = value; }
		}
		#endregion

		/// <summary>
		/// The association names used in the property bodies below. Both the constant and the
		/// literal must change together.
		/// </summary>
		public static class Association
		{
			public const String AeeBusRole = "AeeBusRole";
			public const String AuditRuleSet = "AuditRuleSet";

		}

		#region association properties

		public AeeBusRole AeeBusRole {
			get {
			        return (AeeBusRole)Associated["AeeBusRole"].AsObject;
			}
			set {
				        Associated["AeeBusRole"].AsList.Replace((value)); 
			}
		}

		public AuditRuleSet AuditRuleSet {
			get {
			        return (AuditRuleSet)Associated["AuditRuleSet"].AsObject;
			}
			set {
				        // The setter replaces the value through the list view, while the getter
				        // reads the same entry as a single object.
				        Associated["AuditRuleSet"].AsList.Replace((value)); 
			}
		}
		#endregion

		/// <summary>
		/// Attribute key constants that match the names registered in InitialiseAttributes.
		/// </summary>
		public static class Attribute {
			public const string AuditSchemeSelection = "AuditSchemeSelection";
			public const string IsDeleted = "IsDeleted";
			public const string LastUpdated = "LastUpdated";
		}
	}
}
