/*
 * Describes a report definition: its last update date, description, minimum client version,
 * rendering engine, report code, report type and system, plus its report elements, work provider
 * and style sheet. Scalar values go through Attributes by key; they are registered in
 * InitialiseAttributes before the ReportDefinitionIsNull wrapper is built. Associations go through
 * the base Associated collection. ReportElement is returned as an EntityList that callers edit in
 * place, while WorkProvider and ReportStyleSheet are single objects set by replacing the contents
 * of their list. RuleGroupReport is named in an Association attribute but has no accessor.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "REPDEF", "REPORTS_NET")]
	[Association("ReportElement", "ReportElement", 0, AggregationType.Aggregation, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.Component, true)]
	[Association("ReportStyleSheet", "ReportStyleSheet", 1, AggregationType.Component, true)]
	[Association("ReportDefinition", "RuleGroupReport", 0, AggregationType.Component, false)]
	public class ReportDefinition : DocumentEntity
	{
		private ReportDefinitionIsNull m_IsNull;

		/// <summary>
		/// Encapsulates all the information about IsNull states for all the attributes.
		/// </summary>
		public ReportDefinitionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{

			AddAttributeInfo("DateLastUpdated", 0, typeof(System.DateTime));
			AddAttributeInfo("Description", 50, typeof(System.String));
			// MinClientVersion is stored as plain text; this class neither parses nor compares it.
			AddAttributeInfo("MinClientVersion", 10, typeof(System.String));
			AddAttributeInfo("RenderingEngine", 10, typeof(System.String));
			AddAttributeInfo("ReportCode", 24, typeof(System.String));
			AddAttributeInfo("ReportType", 0, typeof(ReportTypeEnum));
			AddAttributeInfo("System", 0, typeof(SystemEnum));

		}
		/// <summary>
		/// Lists only the associations that have accessors. The RuleGroupReport association
		/// declared on the class is not listed.
		/// </summary>
		public static class Association
		{
			public const string ReportElement = "ReportElement";
			public const string WorkProvider = "WorkProvider";
			public const string ReportStyleSheet = "ReportStyleSheet";
		}
		public static class Attribute
		{
			public const string DateLastUpdated = "DateLastUpdated";
			public const string Description = "Description";
			public const string MinClientVersion = "MinClientVersion";
			public const string RenderingEngine = "RenderingEngine";
			public const string ReportCode = "ReportCode";
			public const string ReportType = "ReportType";
			public const string System = "System";
		}

		public ReportDefinition()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ReportDefinitionIsNull(Attributes);
		}

		public System.DateTime DateLastUpdated
		{
			get { return (System.DateTime)Attributes["DateLastUpdated"].Value; }
			set { Attributes["DateLastUpdated"].Value = value; }
		}
		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
		public string MinClientVersion
		{
			get { return Attributes["MinClientVersion"].Value as string; }
			set { Attributes["MinClientVersion"].Value = value; }
		}
		public string RenderingEngine
		{
			get { return Attributes["RenderingEngine"].Value as string; }
			set { Attributes["RenderingEngine"].Value = value; }
		}
		public string ReportCode
		{
			get { return Attributes["ReportCode"].Value as string; }
			set { Attributes["ReportCode"].Value = value; }
		}
		public ReportTypeEnum ReportType
		{
			get { return (ReportTypeEnum)Attributes["ReportType"].Value; }
			set { Attributes["ReportType"].Value = value; }
		}
		/// <summary>
		/// Inside this class the member named System wins simple-name lookup in expressions, so
		/// code added here that needs the System namespace in an expression must write
		/// global::System. Type positions such as System.DateTime in declarations, casts and typeof
		/// still resolve to the namespace.
		/// </summary>
		public SystemEnum System
		{
			get { return (SystemEnum)Attributes["System"].Value; }
			set { Attributes["System"].Value = value; }
		}


		/// <summary>
		/// Casts the association's list to EntityList&lt;ReportElement&gt;, throwing
		/// InvalidCastException if it is another list type. There is no setter, so elements are
		/// added or removed on the returned list.
		/// </summary>
		public EntityList<ReportElement> ReportElement 
		{ 
			get 
			{ 
				return (EntityList<ReportElement>)Associated["ReportElement"].AsList; 
			} 
		}

		/// <summary>
		/// The getter reads the entry as one object, and the setter writes through the list form of
		/// the same entry with Replace. Every single-object association in these entities follows
		/// this pattern.
		/// </summary>
		public WorkProvider WorkProvider
		{
			get
			{
				return (WorkProvider)Associated["WorkProvider"].AsObject;
			}
			set
			{
				Associated["WorkProvider"].AsList.Replace(value);
			}
		}
		public ReportStyleSheet ReportStyleSheet
		{
			get
			{
				return (ReportStyleSheet)Associated["ReportStyleSheet"].AsObject;
			}
			set
			{
				Associated["ReportStyleSheet"].AsList.Replace(value);
			}
		}
	}
}
