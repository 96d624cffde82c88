/*
 * Holds one per-claim line of an audit run: the action taken, assessment and claim reference
 * numbers, a WAN string, a success value, an action message, and created and modified stamps. It
 * links to four mandatory related entities: its owning ADTResult, a RuleSetGroup, a WorkProvider,
 * and an AeeBusRole held under the role name Company. All four are reached through the inherited
 * Associated collection by role-name strings. Scalar properties read and write the inherited
 * Attributes collection under the keys registered in InitialiseAttributes. The constructor runs
 * that registration before it builds the IsNull helper over the same collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="ADTResultDetails"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","ADTRDS", "Audit_NET")]
    [AssociationAttribute("RuleSetGroup", "RuleSetGroup", 1, AggregationType.composite, true)]
    [AssociationAttribute("ADTResult", "ADTResult", 1, AggregationType.composite, true)]
    [AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("WorkProvider", "WorkProvider", 1, AggregationType.composite, true)]
	
	public class ADTResultDetails : DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor, from the collection that InitialiseAttributes has
		/// already populated.
		/// </summary>
		private ADTResultDetailsIsNull m_IsNull;
		/// <summary>
		/// Read-only to callers; it is bound to this entity's Attributes and cannot be replaced.
		/// </summary>
		public ADTResultDetailsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers the eight attribute keys with their types. The second argument is 0 for the
		/// numeric, date and enum attributes and a positive number for each string: 8, 50, 255 and
		/// 20. The properties repeat these keys as literals, so a rename has to be made here, in
		/// the Attribute constant and in the property.
		/// </summary>
		private void InitialiseAttributes()
		{
			// Action is typed as ADTActionEnum, so the Action getter unboxes directly to that
			// enum.
			AddAttributeInfo("Action", 0, typeof(ADTActionEnum));
			AddAttributeInfo("AssessmentNumber", 8, typeof(String));
			AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
			AddAttributeInfo("Created", 0, typeof(DateTime));
			AddAttributeInfo("MessageAction", 255, typeof(String));
			AddAttributeInfo("Modified", 0, typeof(DateTime));
			// Succeed is registered as an Int32, not a Boolean. Code that tests it compares
			// numbers rather than reading a bool.
			AddAttributeInfo("Succeed", 0, typeof(Int32));
			AddAttributeInfo("WAN", 20, typeof(String));
		}
	
		public ADTResultDetails()
		{
		    // Runs first so the IsNull helper created next receives a collection that already
		    // holds every registered key.
		    InitialiseAttributes();
			m_IsNull = new ADTResultDetailsIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="ADTResultDetails"/> and <see cref="Garvidor.Enterprise.Entities.RuleSetGroup"/>.
			/// </summary>
			public const string RuleSetGroup = "RuleSetGroup";
			/// <summary>
			/// Defines a composition role name between <see cref="ADTResultDetails"/> and <see cref="Garvidor.Enterprise.Entities.ADTResult"/>.
			/// </summary>
			public const string ADTResult = "ADTResult";
			/// <summary>
			/// Defines a composition role name between <see cref="ADTResultDetails"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string Company = "Company";
			/// <summary>
			/// Defines a composition role name between <see cref="ADTResultDetails"/> and <see cref="Garvidor.Enterprise.Entities.WorkProvider"/>.
			/// </summary>
			public const string WorkProvider = "WorkProvider";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.Action"/>.
			/// </summary>
			public const string Action = "Action";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.AssessmentNumber"/>.
			/// </summary>
			public const string AssessmentNumber = "AssessmentNumber";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.ClaimReferenceNumber"/>.
			/// </summary>
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.Created"/>.
			/// </summary>
			public const string Created = "Created";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.MessageAction"/>.
			/// </summary>
			public const string MessageAction = "MessageAction";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.Modified"/>.
			/// </summary>
			public const string Modified = "Modified";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.Succeed"/>.
			/// </summary>
			public const string Succeed = "Succeed";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResultDetails.WAN"/>.
			/// </summary>
			public const string WAN = "WAN";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.Action"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Action:</b> N</newpara>
		/// </remarks>
		public ADTActionEnum Action
		{
			// A direct unboxing cast to ADTActionEnum, so an entry holding null throws here rather
			// than returning a default action.
			get { return (ADTActionEnum)Attributes["Action"].Value; }
			set { Attributes["Action"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.AssessmentNumber"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>AssessmentNumber:</b> C8</newpara>
		/// </remarks>
		public String AssessmentNumber
		{
			// as String returns null when the entry holds null or a non-string, so a missing
			// AssessmentNumber reads as null and the getter does not throw.
			get { return Attributes["AssessmentNumber"].Value as String; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.ClaimReferenceNumber"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ClaimReferenceNumber:</b> C50</newpara>
		/// </remarks>
		public String ClaimReferenceNumber
		{
			get { return Attributes["ClaimReferenceNumber"].Value as String; }
			set { Attributes["ClaimReferenceNumber"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.Created"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Created:</b> N</newpara>
		/// </remarks>
		public DateTime Created
		{
			// Created and Modified unbox straight to DateTime; a null entry throws here, unlike
			// the string properties.
			get { return (DateTime)Attributes["Created"].Value; }
			set { Attributes["Created"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.MessageAction"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>MessageAction:</b> C0</newpara>
		/// </remarks>
		public String MessageAction
		{
			get { return Attributes["MessageAction"].Value as String; }
			set { Attributes["MessageAction"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.Modified"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Modified:</b> N</newpara>
		/// </remarks>
		public DateTime Modified
		{
			get { return (DateTime)Attributes["Modified"].Value; }
			set { Attributes["Modified"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.Succeed"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Succeed:</b> N</newpara>
		/// </remarks>
		public Int32 Succeed
		{
			// Unboxes to Int32. If a Boolean such as true were stored under Succeed, this read
			// would throw InvalidCastException instead of yielding 1.
			get { return (Int32)Attributes["Succeed"].Value; }
			set { Attributes["Succeed"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResultDetails.WAN"/> in the <see cref="ADTResultDetails"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>WAN:</b> C20</newpara>
		/// </remarks>
		public String WAN
		{
			get { return Attributes["WAN"].Value as String; }
			set { Attributes["WAN"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="RuleSetGroup"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public RuleSetGroup RuleSetGroup
		{
			// Role lookups use the literal role name, which must equal the first argument of the
			// matching class-level AssociationAttribute. A mismatch still compiles, because both
			// are plain strings.
			get { return (RuleSetGroup)Associated["RuleSetGroup"].AsObject; }
			set
			{
				Associated["RuleSetGroup"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="ADTResult"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public ADTResult ADTResult
		{
			// This is the back-reference to the audit run; ADTResult declares a role named
			// ADTResultDetails on its own class.
			get { return (ADTResult)Associated["ADTResult"].AsObject; }
			set
			{
				Associated["ADTResult"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole Company
		{
			// The property is named Company, but the object it returns is an AeeBusRole. The key
			// is the role name Company, matching Association.Company, not the type name.
			get { return (AeeBusRole)Associated["Company"].AsObject; }
			set
			{
				// The setter forwards the value to Replace on the list view with no check of its
				// own, so null, or any AeeBusRole, is passed straight through.
				Associated["Company"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="WorkProvider"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public WorkProvider WorkProvider
		{
			// The getter casts the single-object view to WorkProvider, so an entry holding another
			// type throws InvalidCastException when it is read.
			get { return (WorkProvider)Associated["WorkProvider"].AsObject; }
			set
			{
				Associated["WorkProvider"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class ADTResultDetails

} // End of Namespace
