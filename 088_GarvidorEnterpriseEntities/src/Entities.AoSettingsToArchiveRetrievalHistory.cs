/*
 * Defines persistable entity classes that keep their data in a name-keyed Attributes collection
 * and an Associated map, both inherited from DocumentEntity. Every constructor first registers the
 * entity's attribute names, a number and a CLR type through AddAttributeInfo. It then wraps the
 * resulting Attributes collection in a per-class IsNull object. Typed properties read and write by
 * string key, using as-casts for strings and direct casts for everything else, so a missing or
 * wrongly typed value only shows up when a property is read. The archive classes form a chain from
 * ArchiveInstance through ArchiveInstanceContent to ArchiveContentAttributes, with each side
 * declaring the same association name.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Holds a code, description and value triple as plain strings. In this document,
	/// AssociationAttribute entries whose last argument is true back a property of the class: a
	/// third argument of 1 goes with a single-object property and 0 with a list property. Entries
	/// ending in false, like the AoChkLstByComp one here, have no property on the declaring class.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AOSETT", "AlneTia"), AssociationAttribute("AoSettings", "AoChkLstByComp", 0, AggregationType.COMPOSITION, false)]
	public class AoSettings : DocumentEntity
	{
		/// <summary>
		/// Only the constructor assigns this field, so the IsNull getter returns the same object
		/// for the whole life of the entity.
		/// </summary>
		private AoSettingsIsNull m_IsNull;

		public AoSettingsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// Registers each attribute by name, a number and its CLR type. The names must match the
		/// literal keys the properties below use, because those properties index Attributes by
		/// literal rather than through the Attribute constants. For these strings the number is 30
		/// or 255, while non-string attributes elsewhere in this document pass 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 30, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Description", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Value", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		/// <summary>
		/// Registration runs before the IsNull object is built so that the Attributes collection
		/// handed to it already holds Code, Description and Value. Swapping the two lines would
		/// pass it the collection before any attribute had been added.
		/// </summary>
		public	AoSettings() : base()
		{
			InitialiseAttributes();
			m_IsNull = new AoSettingsIsNull(Attributes);
		}
		
		/// <summary>
		/// The as-cast yields null both when nothing is stored and when the stored object is not a
		/// string, so a null result does not tell the caller which case occurred.
		/// </summary>
		public	System.String Code
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Code"].Value as System.String /* DataType.String..  string   */; }
			// The value is stored as given; nothing in this class trims it or compares its length
			// with the 30 registered for Code.
			set { Attributes["Code"].Value = value; }
		}
		public	System.String Description
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Description"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Description"].Value = value; }
		}
		public	System.String Value
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Value"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Value"].Value = value; }
		}

		
        /// <summary>
        /// These constants equal the registered attribute names, for callers that address
        /// Attributes by key. Renaming an attribute means changing the constant, the
        /// AddAttributeInfo call and the property key together. Inside this class the nested name
        /// hides System.Attribute, so any C# attribute usage added here would need the full name.
        /// </summary>
        public	static class Attribute
        {
			public const System.String Code              ="Code";
			public const System.String Description       ="Description";
			public const System.String Value             ="Value";
		}
		
	}

	/// <summary>
	/// Links one checklist entry to a part condition, a component checklist and a salvage record,
	/// each declared with 1 and true, the pairing that backs a single-object property here.
	/// AoVPartCond declares the same AoVPartCond association name from its own side with false.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AOSSCL", "AOSalvage_NET"), AssociationAttribute("AoVPartCond", "AoVPartCond", 1, AggregationType.COMPOSITION, true), AssociationAttribute("AoChkLstByComp", "AoChkLstByComp", 1, AggregationType.COMPOSITION, true), AssociationAttribute("AoSalvage", "AoSalvage", 1, AggregationType.COMPOSITION, true)]
	public class AoSlvgChecklist : DocumentEntity
	{
		private AoSlvgChecklistIsNull m_IsNull;

		public AoSlvgChecklistIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// Notes is registered with 100 here, while AoSlvgDamHist registers its own Notes with
			// 255, because each class builds its own attribute list.
			AddAttributeInfo("Notes", 100, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("VehiclePartOption", 50, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	AoSlvgChecklist() : base()
		{
			InitialiseAttributes();
			m_IsNull = new AoSlvgChecklistIsNull(Attributes);
		}
		
		public	System.String Notes
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Notes"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Notes"].Value = value; }
		}
		public	System.String VehiclePartOption
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["VehiclePartOption"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["VehiclePartOption"].Value = value; }
		}

		
		#region Associations
		/// <summary>
		/// The getter reads the entry's single-object view and casts it directly, so an associated
		/// object of another type throws InvalidCastException. The setter goes through the list
		/// view of the same entry and passes value to Replace.
		/// </summary>
		public	AoVPartCond AoVPartCond
		{
			get { return (AoVPartCond)(Associated["AoVPartCond"].AsObject);}
			set { Associated["AoVPartCond"].AsList.Replace(value); }
		}
		public	AoChkLstByComp AoChkLstByComp
		{
			get { return (AoChkLstByComp)(Associated["AoChkLstByComp"].AsObject);}
			set { Associated["AoChkLstByComp"].AsList.Replace(value); }
		}
		public	AoSalvage AoSalvage
		{
			get { return (AoSalvage)(Associated["AoSalvage"].AsObject);}
			set { Associated["AoSalvage"].AsList.Replace(value); }
		}
		#endregion

		#region Constants for Names
        /// <summary>
        /// Keys for Associated. They match both the first argument of each AssociationAttribute on
        /// this class and the literals used by the properties above, so a rename has to touch all
        /// three places.
        /// </summary>
        public	static class Association
        {
			public const System.String AoVPartCond        ="AoVPartCond";
			public const System.String AoChkLstByComp     ="AoChkLstByComp";
			public const System.String AoSalvage          ="AoSalvage";
		}
		
        public	static class Attribute
        {
			public const System.String Notes             ="Notes";
			public const System.String VehiclePartOption ="VehiclePartOption";
		}
		#endregion
		
	}

	/// <summary>
	/// Records a dated note against an assessment identified by a Guid, with an event type and a
	/// business role attached as single-object associations.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AOSDHT", "AOSalvage_NET"), AssociationAttribute("EventType", "EventType", 1, AggregationType.COMPOSITION, true), AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.COMPOSITION, true)]
	public class AoSlvgDamHist : DocumentEntity
	{
		private AoSlvgDamHistIsNull m_IsNull;

		public AoSlvgDamHistIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// The Guid and DateTime attributes are registered with 0 where the string attributes
			// give a number such as 255.
			AddAttributeInfo("Assessment_FK", 0, typeof(System.Guid)  /*DataType.Guid.. <mscorlib>System.Guid*/);
			AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime)  /*DataType.DateTime.. <mscorlib>System.DateTime*/);
			AddAttributeInfo("Notes", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	AoSlvgDamHist() : base()
		{
			InitialiseAttributes();
			m_IsNull = new AoSlvgDamHistIsNull(Attributes);
		}
		
		/// <summary>
		/// Unboxes directly, so a null Value throws NullReferenceException and a value of another
		/// type, such as the Guid's string form, throws InvalidCastException. Notes, by contrast,
		/// returns null in both of those cases.
		/// </summary>
		public	System.Guid Assessment_FK
		{
			// Cast from object to DataType.Guid.. <mscorlib>System.Guid
			get { return (System.Guid /* DataType.Guid.. <mscorlib>System.Guid*/)Attributes["Assessment_FK"].Value; }
			set { Attributes["Assessment_FK"].Value = value; }
		}
		/// <summary>
		/// Uses the same direct unboxing as Assessment_FK, so a null Value throws rather than
		/// yielding DateTime.MinValue.
		/// </summary>
		public	System.DateTime CreatedDate
		{
			// Cast from object to DataType.DateTime.. <mscorlib>System.DateTime
			get { return (System.DateTime /* DataType.DateTime.. <mscorlib>System.DateTime*/)Attributes["CreatedDate"].Value; }
			set { Attributes["CreatedDate"].Value = value; }
		}
		public	System.String Notes
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Notes"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Notes"].Value = value; }
		}

		
		#region Associations
		/// <summary>
		/// The property, the AssociationAttribute and the Association constant all use the key
		/// EventType; changing one alone leaves the property looking up a name the class no longer
		/// declares.
		/// </summary>
		public	EventType EventType
		{
			get { return (EventType)(Associated["EventType"].AsObject);}
			set { Associated["EventType"].AsList.Replace(value); }
		}
		public	AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)(Associated["AeeBusRole"].AsObject);}
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
		#endregion

		#region Constants for Names
        public	static class Association
        {
			public const System.String EventType         ="EventType";
			public const System.String AeeBusRole        ="AeeBusRole";
		}
		
        public	static class Attribute
        {
			public const System.String Assessment_FK     ="Assessment_FK";
			public const System.String CreatedDate       ="CreatedDate";
			public const System.String Notes             ="Notes";
		}
		#endregion
		
	}

	/// <summary>
	/// Holds a surveyor name and a business role. Its second AssociationAttribute, named AoSurveyor
	/// and pointing at AoSalvage with false, has no property in this class, so only AeeBusRole is
	/// exposed.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AOSSVY", "AOSalvage_NET"), AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.COMPOSITION, true), AssociationAttribute("AoSurveyor", "AoSalvage", 1, AggregationType.COMPOSITION, false)]
	public class AoSurveyor : DocumentEntity
	{
		private AoSurveyorIsNull m_IsNull;

		public AoSurveyorIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// Name is registered with 80 here, the same number AoVPartCond gives its Description.
			AddAttributeInfo("Name", 80, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	AoSurveyor() : base()
		{
			InitialiseAttributes();
			m_IsNull = new AoSurveyorIsNull(Attributes);
		}
		
		public	System.String Name
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Name"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Name"].Value = value; }
		}

		
		#region Associations
		/// <summary>
		/// Declared the same way as AoSlvgDamHist.AeeBusRole, so both entity types reach the role
		/// type through an entry with the same name and arguments.
		/// </summary>
		public	AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)(Associated["AeeBusRole"].AsObject);}
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
		#endregion

		#region Constants for Names
        public	static class Association
        {
			public const System.String AeeBusRole        ="AeeBusRole";
		}
		
        public	static class Attribute
        {
			public const System.String Name              ="Name";
		}
		#endregion
		
	}

	/// <summary>
	/// Describes a part condition by a description and a short letter. This is the false side of
	/// the AoVPartCond association that AoSlvgChecklist exposes as a property, and it has no
	/// property of its own for that link.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AOSVPC", "AOSalvage_NET"), AssociationAttribute("AoVPartCond", "AoSlvgChecklist", 1, AggregationType.COMPOSITION, false)]
	public class AoVPartCond : DocumentEntity
	{
		private AoVPartCondIsNull m_IsNull;

		public AoVPartCondIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 80, typeof(System.String)  /*DataType.String..  string   */);
			// Letter is registered with 2, the smallest number any attribute in this document
			// uses.
			AddAttributeInfo("Letter", 2, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	AoVPartCond() : base()
		{
			InitialiseAttributes();
			m_IsNull = new AoVPartCondIsNull(Attributes);
		}
		
		public	System.String Description
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Description"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Description"].Value = value; }
		}
		public	System.String Letter
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Letter"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Letter"].Value = value; }
		}

		
        public	static class Attribute
        {
			public const System.String Description       ="Description";
			public const System.String Letter            ="Letter";
		}
		
	}

	/// <summary>
	/// A name/value pair attached to an archive content record. It declares the
	/// ArchiveContentAttributes link toward ArchiveInstanceContent with 1 and false, the
	/// counterpart of the 0-and-true entry behind ArchiveInstanceContent's list property. Unlike
	/// the salvage classes, the archive classes use AggregationType.BASE and give PersistenceInfo
	/// only two arguments.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ARCATT"), AssociationAttribute("ArchiveContentAttributes", "ArchiveInstanceContent", 1, AggregationType.BASE, false)]
	public class ArchiveContentAttributes : DocumentEntity
	{
		private ArchiveContentAttributesIsNull m_IsNull;

		public ArchiveContentAttributesIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Name", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Value", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	ArchiveContentAttributes() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ArchiveContentAttributesIsNull(Attributes);
		}
		
		public	System.String Name
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Name"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Name"].Value = value; }
		}
		public	System.String Value
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Value"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Value"].Value = value; }
		}

		
        public	static class Attribute
        {
			public const System.String Name              ="Name";
			public const System.String Value             ="Value";
		}
		
	}

	/// <summary>
	/// Logs one archive run: the machine, a status, the assessment's Guid, free-text details and
	/// the run date. It declares no associations, so it ties to an assessment only through the
	/// AssessmentOBID value.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ARCHIS")]
	public class ArchiveHistory : DocumentEntity
	{
		private ArchiveHistoryIsNull m_IsNull;

		public ArchiveHistoryIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ArchiveMachine", 255, typeof(System.String)  /*DataType.String..  string   */);
			// ArchiveStatus is registered with the enum type itself and, like the other non-string
			// attributes, with 0.
			AddAttributeInfo("ArchiveStatus", 0, typeof(ArchiveStatusEnum));
			AddAttributeInfo("AssessmentOBID", 0, typeof(System.Guid)  /*DataType.Guid.. <mscorlib>System.Guid*/);
			// Details is a string registered with 0 rather than a length-like number, the only
			// string attribute in this document to be registered that way.
			AddAttributeInfo("Details", 0, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("RunDate", 0, typeof(System.DateTime)  /*DataType.DateTime.. <mscorlib>System.DateTime*/);
		}

		public	ArchiveHistory() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ArchiveHistoryIsNull(Attributes);
		}
		
		public	System.String ArchiveMachine
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["ArchiveMachine"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["ArchiveMachine"].Value = value; }
		}
		public	ArchiveStatusEnum ArchiveStatus
		{
			// Unboxes to ArchiveStatusEnum directly, so a null Value throws NullReferenceException
			// on read.
			get { return (ArchiveStatusEnum)Attributes["ArchiveStatus"].Value; }
			set { Attributes["ArchiveStatus"].Value = value; }
		}
		public	System.Guid AssessmentOBID
		{
			// Cast from object to DataType.Guid.. <mscorlib>System.Guid
			get { return (System.Guid /* DataType.Guid.. <mscorlib>System.Guid*/)Attributes["AssessmentOBID"].Value; }
			set { Attributes["AssessmentOBID"].Value = value; }
		}
		public	System.String Details
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Details"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Details"].Value = value; }
		}
		public	System.DateTime RunDate
		{
			// Cast from object to DataType.DateTime.. <mscorlib>System.DateTime
			get { return (System.DateTime /* DataType.DateTime.. <mscorlib>System.DateTime*/)Attributes["RunDate"].Value; }
			set { Attributes["RunDate"].Value = value; }
		}

		
        public	static class Attribute
        {
			public const System.String ArchiveMachine    ="ArchiveMachine";
			public const System.String ArchiveStatus     ="ArchiveStatus";
			public const System.String AssessmentOBID    ="AssessmentOBID";
			public const System.String Details           ="Details";
			public const System.String RunDate           ="RunDate";
		}
		
	}

	/// <summary>
	/// Summarises one archived assessment: references, vehicle details, costs as Currency, counts,
	/// timing, and a list of content records. Its first AssociationAttribute, pointing toward
	/// AssessmentArchive with false, has no property here. The second backs the
	/// ArchiveInstanceContent list property, and ArchiveInstanceContent names the same association
	/// from its own side.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ARCCOM"), AssociationAttribute("ArchiveInstance", "AssessmentArchive", 1, AggregationType.BASE, false), AssociationAttribute("ArchiveInstanceContent", "ArchiveInstanceContent", 0, AggregationType.BASE, true)]
	public class ArchiveInstance : DocumentEntity
	{
		private ArchiveInstanceIsNull m_IsNull;

		public ArchiveInstanceIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// Registers twenty-six attributes in alphabetical order. The properties below and the
			// Attribute constants follow the same order, so a new attribute belongs in the same
			// sorted place in all three lists.
			AddAttributeInfo("ArchiveDate", 0, typeof(System.DateTime)  /*DataType.DateTime.. <mscorlib>System.DateTime*/);
			AddAttributeInfo("ArchiverReference", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("AuthorisationStatus", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("ClaimReference", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime)  /*DataType.DateTime.. <mscorlib>System.DateTime*/);
			// The six money attributes are Currency values. Nothing in this class derives
			// GrandTotalIncVAT from GrandTotalExVAT or sums the labour, paint and parts costs;
			// each value is stored exactly as set.
			AddAttributeInfo("GrandTotalExVAT", 0, typeof(Currency)  /*DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */);
			AddAttributeInfo("GrandTotalIncVAT", 0, typeof(Currency)  /*DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */);
			AddAttributeInfo("LabourCost", 0, typeof(Currency)  /*DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */);
			AddAttributeInfo("LastAssignedTo", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Manufacturer", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Model", 255, typeof(System.String)  /*DataType.String..  string   */);
			// The counts are Int32. Reading one whose Value holds a boxed long, for example 3L,
			// throws InvalidCastException because unboxing needs the exact type, even though 3
			// fits in an int.
			AddAttributeInfo("NumberOfImages", 0, typeof(System.Int32)  /*DataType.Int32..  int    */);
			AddAttributeInfo("NumberOfMailMessages", 0, typeof(System.Int32)  /*DataType.Int32..  int    */);
			AddAttributeInfo("NumberOfVersions", 0, typeof(System.Int32)  /*DataType.Int32..  int    */);
			AddAttributeInfo("OtherReference", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("PaintCost", 0, typeof(Currency)  /*DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */);
			AddAttributeInfo("PartsCost", 0, typeof(Currency)  /*DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */);
			AddAttributeInfo("PolicyNumber", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("ReferenceName", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Registration", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("RepairerName", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("TimeToArchive", 0, typeof(System.Int32)  /*DataType.Int32..  int    */);
			AddAttributeInfo("UserStatus", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("VehicleType", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("WorkProvider", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("WorkstationVersion", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	ArchiveInstance() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ArchiveInstanceIsNull(Attributes);
		}
		
		public	System.DateTime ArchiveDate
		{
			// Cast from object to DataType.DateTime.. <mscorlib>System.DateTime
			get { return (System.DateTime /* DataType.DateTime.. <mscorlib>System.DateTime*/)Attributes["ArchiveDate"].Value; }
			set { Attributes["ArchiveDate"].Value = value; }
		}
		public	System.String ArchiverReference
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["ArchiverReference"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["ArchiverReference"].Value = value; }
		}
		public	System.String AuthorisationStatus
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["AuthorisationStatus"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["AuthorisationStatus"].Value = value; }
		}
		public	System.String ClaimReference
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["ClaimReference"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["ClaimReference"].Value = value; }
		}
		public	System.DateTime CreatedDate
		{
			// Cast from object to DataType.DateTime.. <mscorlib>System.DateTime
			get { return (System.DateTime /* DataType.DateTime.. <mscorlib>System.DateTime*/)Attributes["CreatedDate"].Value; }
			set { Attributes["CreatedDate"].Value = value; }
		}
		/// <summary>
		/// A direct cast from object performs no user-defined conversion, so a stored value of
		/// another type, such as a plain decimal, throws InvalidCastException instead of
		/// converting.
		/// </summary>
		public	Currency GrandTotalExVAT
		{
			// Cast from object to DataType.Currency..  Garvidor.Common.BaseEntities.Currency  
			get { return (Currency /* DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */ )Attributes["GrandTotalExVAT"].Value; }
			set { Attributes["GrandTotalExVAT"].Value = value; }
		}
		public	Currency GrandTotalIncVAT
		{
			// Cast from object to DataType.Currency..  Garvidor.Common.BaseEntities.Currency  
			get { return (Currency /* DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */ )Attributes["GrandTotalIncVAT"].Value; }
			set { Attributes["GrandTotalIncVAT"].Value = value; }
		}
		public	Currency LabourCost
		{
			// Cast from object to DataType.Currency..  Garvidor.Common.BaseEntities.Currency  
			get { return (Currency /* DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */ )Attributes["LabourCost"].Value; }
			set { Attributes["LabourCost"].Value = value; }
		}
		public	System.String LastAssignedTo
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["LastAssignedTo"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["LastAssignedTo"].Value = value; }
		}
		public	System.String Manufacturer
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Manufacturer"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Manufacturer"].Value = value; }
		}
		public	System.String Model
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Model"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Model"].Value = value; }
		}
		public	System.Int32 NumberOfImages
		{
			// Cast from object to DataType.Int32..  int    
			get { return (System.Int32 /* DataType.Int32..  int    */)Attributes["NumberOfImages"].Value; }
			set { Attributes["NumberOfImages"].Value = value; }
		}
		public	System.Int32 NumberOfMailMessages
		{
			// Cast from object to DataType.Int32..  int    
			get { return (System.Int32 /* DataType.Int32..  int    */)Attributes["NumberOfMailMessages"].Value; }
			set { Attributes["NumberOfMailMessages"].Value = value; }
		}
		public	System.Int32 NumberOfVersions
		{
			// Cast from object to DataType.Int32..  int    
			get { return (System.Int32 /* DataType.Int32..  int    */)Attributes["NumberOfVersions"].Value; }
			set { Attributes["NumberOfVersions"].Value = value; }
		}
		public	System.String OtherReference
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["OtherReference"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["OtherReference"].Value = value; }
		}
		public	Currency PaintCost
		{
			// Cast from object to DataType.Currency..  Garvidor.Common.BaseEntities.Currency  
			get { return (Currency /* DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */ )Attributes["PaintCost"].Value; }
			set { Attributes["PaintCost"].Value = value; }
		}
		public	Currency PartsCost
		{
			// Cast from object to DataType.Currency..  Garvidor.Common.BaseEntities.Currency  
			get { return (Currency /* DataType.Currency..  Garvidor.Common.BaseEntities.Currency  */ )Attributes["PartsCost"].Value; }
			set { Attributes["PartsCost"].Value = value; }
		}
		public	System.String PolicyNumber
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["PolicyNumber"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["PolicyNumber"].Value = value; }
		}
		public	System.String ReferenceName
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["ReferenceName"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["ReferenceName"].Value = value; }
		}
		public	System.String Registration
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Registration"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Registration"].Value = value; }
		}
		public	System.String RepairerName
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["RepairerName"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["RepairerName"].Value = value; }
		}
		/// <summary>
		/// Read back as stored; nothing here computes it from ArchiveDate or CreatedDate.
		/// </summary>
		public	System.Int32 TimeToArchive
		{
			// Cast from object to DataType.Int32..  int    
			get { return (System.Int32 /* DataType.Int32..  int    */)Attributes["TimeToArchive"].Value; }
			set { Attributes["TimeToArchive"].Value = value; }
		}
		public	System.String UserStatus
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["UserStatus"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["UserStatus"].Value = value; }
		}
		public	System.String VehicleType
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["VehicleType"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["VehicleType"].Value = value; }
		}
		public	System.String WorkProvider
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["WorkProvider"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["WorkProvider"].Value = value; }
		}
		public	System.String WorkstationVersion
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["WorkstationVersion"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["WorkstationVersion"].Value = value; }
		}

		
		#region Associations
		/// <summary>
		/// This property has only a getter: callers change the linked content records through the
		/// returned list rather than by assigning a new one. The direct cast requires AsList to
		/// produce an EntityList of ArchiveInstanceContent, and anything else throws
		/// InvalidCastException.
		/// </summary>
		public	EntityList<ArchiveInstanceContent> ArchiveInstanceContent
		{
			get { return (EntityList<ArchiveInstanceContent>)(Associated["ArchiveInstanceContent"].AsList); }
		}
		#endregion

		#region Constants for Names
        public	static class Association
        {
			public const System.String ArchiveInstanceContent="ArchiveInstanceContent";
		}
		
        public	static class Attribute
        {
			public const System.String ArchiveDate       ="ArchiveDate";
			public const System.String ArchiverReference ="ArchiverReference";
			public const System.String AuthorisationStatus="AuthorisationStatus";
			public const System.String ClaimReference    ="ClaimReference";
			public const System.String CreatedDate       ="CreatedDate";
			public const System.String GrandTotalExVAT   ="GrandTotalExVAT";
			public const System.String GrandTotalIncVAT  ="GrandTotalIncVAT";
			public const System.String LabourCost        ="LabourCost";
			public const System.String LastAssignedTo    ="LastAssignedTo";
			public const System.String Manufacturer      ="Manufacturer";
			public const System.String Model             ="Model";
			public const System.String NumberOfImages    ="NumberOfImages";
			public const System.String NumberOfMailMessages="NumberOfMailMessages";
			public const System.String NumberOfVersions  ="NumberOfVersions";
			public const System.String OtherReference    ="OtherReference";
			public const System.String PaintCost         ="PaintCost";
			public const System.String PartsCost         ="PartsCost";
			public const System.String PolicyNumber      ="PolicyNumber";
			public const System.String ReferenceName     ="ReferenceName";
			public const System.String Registration      ="Registration";
			public const System.String RepairerName      ="RepairerName";
			public const System.String TimeToArchive     ="TimeToArchive";
			public const System.String UserStatus        ="UserStatus";
			public const System.String VehicleType       ="VehicleType";
			public const System.String WorkProvider      ="WorkProvider";
			public const System.String WorkstationVersion="WorkstationVersion";
		}
		#endregion
		
	}

	/// <summary>
	/// One piece of archived content, described by format, key, type, version and descriptor
	/// strings, owning a list of ArchiveContentAttributes pairs. Its first AssociationAttribute is
	/// the 1-and-false counterpart of ArchiveInstance's list entry of the same name.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AINCON"), AssociationAttribute("ArchiveInstanceContent", "ArchiveInstance", 1, AggregationType.BASE, false), AssociationAttribute("ArchiveContentAttributes", "ArchiveContentAttributes", 0, AggregationType.BASE, true)]
	public class ArchiveInstanceContent : DocumentEntity
	{
		private ArchiveInstanceContentIsNull m_IsNull;

		public ArchiveInstanceContentIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("DataFormat", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("DataKey", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("DataType", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("DataVersion", 255, typeof(System.String)  /*DataType.String..  string   */);
			AddAttributeInfo("Descriptor", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	ArchiveInstanceContent() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ArchiveInstanceContentIsNull(Attributes);
		}
		
		public	System.String DataFormat
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["DataFormat"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["DataFormat"].Value = value; }
		}
		public	System.String DataKey
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["DataKey"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["DataKey"].Value = value; }
		}
		/// <summary>
		/// Inside this class the bare name DataType refers to this string property, so code added
		/// here that needs a type called DataType must qualify it.
		/// </summary>
		public	System.String DataType
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["DataType"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["DataType"].Value = value; }
		}
		public	System.String DataVersion
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["DataVersion"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["DataVersion"].Value = value; }
		}
		public	System.String Descriptor
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["Descriptor"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["Descriptor"].Value = value; }
		}

		
		#region Associations
		/// <summary>
		/// Follows the same getter-only list pattern as ArchiveInstance.ArchiveInstanceContent, one
		/// level further down the archive chain.
		/// </summary>
		public	EntityList<ArchiveContentAttributes> ArchiveContentAttributes
		{
			get { return (EntityList<ArchiveContentAttributes>)(Associated["ArchiveContentAttributes"].AsList); }
		}
		#endregion

		#region Constants for Names
        public	static class Association
        {
			public const System.String ArchiveContentAttributes="ArchiveContentAttributes";
		}
		
        public	static class Attribute
        {
			public const System.String DataFormat        ="DataFormat";
			public const System.String DataKey           ="DataKey";
			public const System.String DataType          ="DataType";
			public const System.String DataVersion       ="DataVersion";
			public const System.String Descriptor        ="Descriptor";
		}
		#endregion
		
	}

	/// <summary>
	/// Records who retrieved an archive and when. It is linked toward AssessmentArchive by a false
	/// entry with no property, like ArchiveInstance's first link.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ARCREH"), AssociationAttribute("ArchiveRetrievalHistory", "AssessmentArchive", 1, AggregationType.BASE, false)]
	public class ArchiveRetrievalHistory : DocumentEntity
	{
		private ArchiveRetrievalHistoryIsNull m_IsNull;

		public ArchiveRetrievalHistoryIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("RetrievalDate", 0, typeof(System.DateTime)  /*DataType.DateTime.. <mscorlib>System.DateTime*/);
			AddAttributeInfo("RetrievedBy", 255, typeof(System.String)  /*DataType.String..  string   */);
		}

		public	ArchiveRetrievalHistory() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ArchiveRetrievalHistoryIsNull(Attributes);
		}
		
		public	System.DateTime RetrievalDate
		{
			// Cast from object to DataType.DateTime.. <mscorlib>System.DateTime
			get { return (System.DateTime /* DataType.DateTime.. <mscorlib>System.DateTime*/)Attributes["RetrievalDate"].Value; }
			set { Attributes["RetrievalDate"].Value = value; }
		}
		public	System.String RetrievedBy
		{
			// Cast from string to DataType.String..  string   
			get { return Attributes["RetrievedBy"].Value as System.String /* DataType.String..  string   */; }
			set { Attributes["RetrievedBy"].Value = value; }
		}

		
        /// <summary>
        /// Only attribute names appear here; the class declares no Association constants because it
        /// exposes no association property.
        /// </summary>
        public	static class Attribute
        {
			public const System.String RetrievalDate     ="RetrievalDate";
			public const System.String RetrievedBy       ="RetrievedBy";
		}
		
	}
}
