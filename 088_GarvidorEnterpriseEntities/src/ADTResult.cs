/*
 * Holds the outcome of one audit run as a single persisted record: counts of actions executed and
 * reports sent, with their success counts and run times, a message, an audit type and created and
 * modified stamps, plus a mandatory link to an ADTAudit. Every typed property is a thin view over
 * the Attributes collection inherited from DocumentEntity, and it looks entries up by the same
 * strings that InitialiseAttributes registers. The ADTAudit property reads and writes the
 * Associated entry named by the first class-level AssociationAttribute. The constructor has to
 * register the attributes before it builds the IsNull helper, because that helper is handed the
 * collection. ADTResultDetails points back here through its own ADTResult role.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="ADTResult"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","ADTRST", "Audit_NET")]
    [AssociationAttribute("ADTAudit", "ADTAudit", 1, AggregationType.composite, true)]
    [AssociationAttribute("ADTResult", "ADTResultDetails", 0, AggregationType.composite, false)]
	
	public class ADTResult : DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor, after attribute registration, and never replaced
		/// afterwards.
		/// </summary>
		private ADTResultIsNull m_IsNull;
		/// <summary>
		/// Exposes the IsNull helper built over this entity's Attributes collection. There is no
		/// setter, so callers cannot swap in a helper bound to a different collection.
		/// </summary>
		public ADTResultIsNull IsNull
		{
			// Returns the same instance on every call.
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers each attribute name with its .NET type. The second argument is 0 for every
		/// non-string attribute and 255 for Message. These names are the keys the properties below
		/// index with and also the values of the Attribute constants. The properties use string
		/// literals rather than those constants, so renaming an attribute means changing it here,
		/// in the constant and in the property.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("ActionExecuted", 0, typeof(Int32));
			AddAttributeInfo("Created", 0, typeof(DateTime));
			AddAttributeInfo("Message", 255, typeof(String));
			AddAttributeInfo("Modified", 0, typeof(DateTime));
			AddAttributeInfo("ReportSent", 0, typeof(Int32));
			AddAttributeInfo("RunTimeActionExecuted", 0, typeof(Double));
			AddAttributeInfo("RunTimeReportSent", 0, typeof(Double));
			// SucceedActionExecuted and SucceedReportSent are registered as plain Int32
			// attributes. Nothing in this class ties their values to ActionExecuted or ReportSent,
			// so no check stops a success count from exceeding its total.
			AddAttributeInfo("SucceedActionExecuted", 0, typeof(Int32));
			AddAttributeInfo("SucceedReportSent", 0, typeof(Int32));
			// TypeAudit is registered with the enum type ADTTypeAuditEnum, so its getter unboxes
			// straight to that enum rather than to a number.
			AddAttributeInfo("TypeAudit", 0, typeof(ADTTypeAuditEnum));
			AddAttributeInfo("ValidRecord", 0, typeof(Int32));
		}
	
		public ADTResult()
		{
		    // This must run before the next line. The IsNull helper is constructed over
		    // Attributes, and registering first means all eleven keys exist when the collection is
		    // handed over.
		    InitialiseAttributes();
			m_IsNull = new ADTResultIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="ADTResult"/> and <see cref="Garvidor.Enterprise.Entities.ADTAudit"/>.
			/// </summary>
			public const string ADTAudit = "ADTAudit";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.ActionExecuted"/>.
			/// </summary>
			public const string ActionExecuted = "ActionExecuted";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.Created"/>.
			/// </summary>
			public const string Created = "Created";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.Message"/>.
			/// </summary>
			public const string Message = "Message";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.Modified"/>.
			/// </summary>
			public const string Modified = "Modified";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.ReportSent"/>.
			/// </summary>
			public const string ReportSent = "ReportSent";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.RunTimeActionExecuted"/>.
			/// </summary>
			public const string RunTimeActionExecuted = "RunTimeActionExecuted";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.RunTimeReportSent"/>.
			/// </summary>
			public const string RunTimeReportSent = "RunTimeReportSent";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.SucceedActionExecuted"/>.
			/// </summary>
			public const string SucceedActionExecuted = "SucceedActionExecuted";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.SucceedReportSent"/>.
			/// </summary>
			public const string SucceedReportSent = "SucceedReportSent";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.TypeAudit"/>.
			/// </summary>
			public const string TypeAudit = "TypeAudit";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="ADTResult.ValidRecord"/>.
			/// </summary>
			public const string ValidRecord = "ValidRecord";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.ActionExecuted"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ActionExecuted:</b> N</newpara>
		/// </remarks>
		public Int32 ActionExecuted
		{
			// Value-type getters use a direct unboxing cast, which needs the stored object to be a
			// boxed Int32. A null, or a boxed value of another numeric type, throws instead of
			// converting. The string getters further down use as and return null in that case.
			get { return (Int32)Attributes["ActionExecuted"].Value; }
			// The setter passes the Int32 to the same key the getter reads. The property has no
			// range check, so negative counts are accepted as given.
			set { Attributes["ActionExecuted"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.Created"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Created:</b> N</newpara>
		/// </remarks>
		public DateTime Created
		{
			// Created and Modified unbox directly to DateTime. Because DateTime cannot be null, an
			// entry holding null makes this read throw.
			get { return (DateTime)Attributes["Created"].Value; }
			set { Attributes["Created"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.Message"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Message:</b> C0</newpara>
		/// </remarks>
		public String Message
		{
			// as String yields null rather than throwing when the entry holds null or a
			// non-string, so callers must handle a null Message.
			get { return Attributes["Message"].Value as String; }
			set { Attributes["Message"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.Modified"/> in the <see cref="ADTResult"/> entity.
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
		/// Gets or sets value of the attribute <see cref="ADTResult.ReportSent"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ReportSent:</b> N</newpara>
		/// </remarks>
		public Int32 ReportSent
		{
			get { return (Int32)Attributes["ReportSent"].Value; }
			set { Attributes["ReportSent"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.RunTimeActionExecuted"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>RunTimeActionExecuted:</b> N</newpara>
		/// </remarks>
		public Double RunTimeActionExecuted
		{
			// Unboxing needs the exact type. If a boxed Int32 such as 5 were placed under
			// RunTimeActionExecuted, this getter would throw InvalidCastException. The typed
			// setter always hands over a Double, such as 5.0.
			get { return (Double)Attributes["RunTimeActionExecuted"].Value; }
			set { Attributes["RunTimeActionExecuted"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.RunTimeReportSent"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>RunTimeReportSent:</b> N</newpara>
		/// </remarks>
		public Double RunTimeReportSent
		{
			get { return (Double)Attributes["RunTimeReportSent"].Value; }
			set { Attributes["RunTimeReportSent"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.SucceedActionExecuted"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>SucceedActionExecuted:</b> N <b>Domain:</b> N-&gt;ADTResult.ActionExecuted</newpara>
		/// </remarks>
		public Int32 SucceedActionExecuted
		{
			get { return (Int32)Attributes["SucceedActionExecuted"].Value; }
			set { Attributes["SucceedActionExecuted"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.SucceedReportSent"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>SucceedReportSent:</b> N <b>Domain:</b> N-&gt;ADTResult.ReportSent</newpara>
		/// </remarks>
		public Int32 SucceedReportSent
		{
			get { return (Int32)Attributes["SucceedReportSent"].Value; }
			set { Attributes["SucceedReportSent"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.TypeAudit"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>TypeAudit:</b> N</newpara>
		/// </remarks>
		public ADTTypeAuditEnum TypeAudit
		{
			// Unboxes to ADTTypeAuditEnum; an entry left null throws here rather than reading as a
			// default member.
			get { return (ADTTypeAuditEnum)Attributes["TypeAudit"].Value; }
			set { Attributes["TypeAudit"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="ADTResult.ValidRecord"/> in the <see cref="ADTResult"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ValidRecord:</b> N <b>Domain:</b> N-&gt;ADTResult.ValidRecord</newpara>
		/// </remarks>
		public Int32 ValidRecord
		{
			get { return (Int32)Attributes["ValidRecord"].Value; }
			set { Attributes["ValidRecord"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="ADTAudit"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public ADTAudit ADTAudit
		{
			// Reads the ADTAudit role through its single-object view and casts it. The role name
			// string must equal the first argument of the class-level AssociationAttribute, and
			// since both are plain strings the compiler cannot check that they match.
			get { return (ADTAudit)Associated["ADTAudit"].AsObject; }
			set
			{
				// Assignment goes through the list view of the same Associated entry the getter
				// reads as a single object. The setter makes no null check of its own, so whatever
				// value is passed, null included, reaches Replace.
				Associated["ADTAudit"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class ADTResult

} // End of Namespace
