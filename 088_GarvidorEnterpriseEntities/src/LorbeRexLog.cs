/*
 * Records one exchange run for an assessment, as a record mapped to BRINLG. It holds the exported
 * and imported XML, a free-text log, reference numbers and four timestamps. It is tied to one
 * AssessmentSummary through a composite link and owns any number of LorbeRexLogDetail lines
 * through a list-valued link. Each of those lines declares a back-link to this record. The
 * constructor registers the twelve fields and builds the IsNull helper. The properties pass values
 * straight to and from the attribute or Associated collections without checks.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "BRINLG" )]
	[AssociationAttribute( "AssessmentSummary", "AssessmentSummary", 1, AggregationType.Composite, true)]
	[AssociationAttribute( "LorbeRexLogDetail", "LorbeRexLogDetail", 0, AggregationType.None, true)]
	public class LorbeRexLog : DocumentEntity

	{
		private LorbeRexLogIsNull m_IsNull;
		public LorbeRexLogIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		
		#region Associationsion


		/// <summary>
		/// Gets or sets the AssessmentSummary value
		/// </summary>
		public AssessmentSummary AssessmentSummary
		{
			// The getter casts the single-object view, and the setter below replaces the list view
			// of the same entry.
			get { return (AssessmentSummary)this.Associated[ "AssessmentSummary" ].AsObject; }
			set { this.Associated[ "AssessmentSummary" ].AsList.Replace(value); }
		}


		/// <summary>
		/// Gets the aggregated LorbeRexLogDetail
		/// </summary>
        public EntityList<Garvidor.Enterprise.Entities.LorbeRexLogDetail> LorbeRexLogDetail
		{
			// There is no setter, so callers add or remove detail lines on the returned list
			// itself, and changes act on the list held in the Associated collection.
			get 
			{ 
				// The cast requires the entry's list to actually be an EntityList of
				// LorbeRexLogDetail; no other list type is accepted.
				return (EntityList<Garvidor.Enterprise.Entities.LorbeRexLogDetail>)
                    this.Associated[ "LorbeRexLogDetail" ].AsList; 
			}
		}





		#endregion Associationsion

		private void InitialiseAttributes()
		{
			// AssessmentNumber and Originator are registered with 8, Registration with 30, and the
			// references with 50 and 255.
			this.AddAttributeInfo( "AssessmentNumber", 8, typeof(System.String));
			this.AddAttributeInfo( "BOIReference", 255, typeof(System.String));
			this.AddAttributeInfo( "ClaimReferenceNumber", 50, typeof(System.String));
			this.AddAttributeInfo( "DateAllocated", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "DateCompleted", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "DateCreated", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "DateQueued", 0, typeof(System.DateTime));
			// ExportedXML, ImportedXML and LogText are strings registered with 0, unlike the other
			// strings, which all carry a nonzero number.
			this.AddAttributeInfo( "ExportedXML", 0, typeof(System.String));
			this.AddAttributeInfo( "ImportedXML", 0, typeof(System.String));
			this.AddAttributeInfo( "LogText", 0, typeof(System.String));
			this.AddAttributeInfo( "Originator", 8, typeof(System.String));
			this.AddAttributeInfo( "Registration", 30, typeof(System.String));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public LorbeRexLog() : base()
		{
			// The fields must be registered before IsNull wraps the collection.
			this.InitialiseAttributes();
			m_IsNull = new LorbeRexLogIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the AssessmentNumber value
		/// </summary>
		public System.String AssessmentNumber
		{
			get { return this.Attributes[ "AssessmentNumber" ].Value as System.String; }
			set { this.Attributes[ "AssessmentNumber" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the BOIReference value
		/// </summary>
		public System.String BOIReference
		{
			get { return this.Attributes[ "BOIReference" ].Value as System.String; }
			set { this.Attributes[ "BOIReference" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the ClaimReferenceNumber value
		/// </summary>
		public System.String ClaimReferenceNumber
		{
			get { return this.Attributes[ "ClaimReferenceNumber" ].Value as System.String; }
			set { this.Attributes[ "ClaimReferenceNumber" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DateAllocated value
		/// </summary>
		public System.DateTime DateAllocated
		{
			// The four date getters unbox directly, so each one needs a stored DateTime; none of
			// them treats an unset date as null.
			get { return (System.DateTime)this.Attributes[ "DateAllocated" ].Value; }
			set { this.Attributes[ "DateAllocated" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DateCompleted value
		/// </summary>
		public System.DateTime DateCompleted
		{
			get { return (System.DateTime)this.Attributes[ "DateCompleted" ].Value; }
			set { this.Attributes[ "DateCompleted" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DateCreated value
		/// </summary>
		public System.DateTime DateCreated
		{
			get { return (System.DateTime)this.Attributes[ "DateCreated" ].Value; }
			set { this.Attributes[ "DateCreated" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DateQueued value
		/// </summary>
		public System.DateTime DateQueued
		{
			get { return (System.DateTime)this.Attributes[ "DateQueued" ].Value; }
			set { this.Attributes[ "DateQueued" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the ExportedXML value
		/// </summary>
		public System.String ExportedXML
		{
			// Whole XML payloads travel through these plain string properties, with no parsing or
			// validation here.
			get { return this.Attributes[ "ExportedXML" ].Value as System.String; }
			set { this.Attributes[ "ExportedXML" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the ImportedXML value
		/// </summary>
		public System.String ImportedXML
		{
			get { return this.Attributes[ "ImportedXML" ].Value as System.String; }
			set { this.Attributes[ "ImportedXML" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the LogText value
		/// </summary>
		public System.String LogText
		{
			get { return this.Attributes[ "LogText" ].Value as System.String; }
			set { this.Attributes[ "LogText" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Originator value
		/// </summary>
		public System.String Originator
		{
			get { return this.Attributes[ "Originator" ].Value as System.String; }
			set { this.Attributes[ "Originator" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Registration value
		/// </summary>
		public System.String Registration
		{
			get { return this.Attributes[ "Registration" ].Value as System.String; }
			set { this.Attributes[ "Registration" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute and Association Name Constants

		/// <summary>
		/// These keys match the two link names above, so LorbeRexLogDetail names both a link here
		/// and the detail record type.
		/// </summary>
		public static class Association
		{
			public const string AssessmentSummary = "AssessmentSummary";
			public const string LorbeRexLogDetail = "LorbeRexLogDetail";
		}
		
		public static class Attribute 
		{
			public const string AssessmentNumber = "AssessmentNumber";
			public const string BOIReference = "BOIReference";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string DateAllocated = "DateAllocated";
			public const string DateCompleted = "DateCompleted";
			public const string DateCreated = "DateCreated";
			public const string DateQueued = "DateQueued";
			/// <summary>
			/// The constant holds exactly the name under which the field was registered, including
			/// its casing.
			/// </summary>
			public const string ExportedXML = "ExportedXML";
			public const string ImportedXML = "ImportedXML";
			public const string LogText = "LogText";
			public const string Originator = "Originator";
			public const string Registration = "Registration";
		}
		
		#endregion Attribute and Association Name Constants
		
	}

	
}
