/*
 * Defines the work-provider entity, a document entity with an integer code and a description of up
 * to the declared length. It also declares many associations to other entities. Only four of those
 * have typed accessors here: the provider's messages, options, attachment permissions and rule
 * sets, which are the associations declared with AggregationType.Compose and a true final flag.
 * All values live in the base class's Attributes and Associated collections, keyed by the names in
 * the nested constant classes.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Associations named "WorkProvider" link outward to other entities and get no property here.
	// The four named after their target are the composed ones the accessors below read.
	[Serializable]
	[Association("WorkProvider", "CrossChargeDetail", 1, AggregationType.None, false)]
	[Association("WorkProvider", "SupplierHeader", 0, AggregationType.None, false)]
	[Association("WorkProvider", "RateGroup", 1, AggregationType.None, false)]
	[Association("WorkProvider", "WorkProviderFooter", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ReportDefinition", 1, AggregationType.None, false)]
	[Association("WorkProvider", "WorkProviderAssessmentType", 1, AggregationType.None, false)]
	[Association("WorkProvider", "WorkProvider_TerminalID", 1, AggregationType.None, false)]
	[Association("WorkProvider", "PreAssessment", 0, AggregationType.None, false)]
	[Association("WorkProvider", "RateRelationship", 1, AggregationType.None, false)]
	[Association("WorkProviderMessages", "WorkProviderMessages", 0, AggregationType.Compose, true)]
	[Association("WorkProvider", "WorkProviderHeader", 0, AggregationType.None, false)]
	[Association("WorkProvider", "WorkProvider_PartSupplier", 1, AggregationType.None, false)]
	[Association("WorkProvider", "AGTHistory", 0, AggregationType.None, false)]
	[Association("WorkProvider", "AGTPush", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ADTPush", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ADTResultDetails", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ADTEmailCompany", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ADTAuditHistory", 0, AggregationType.None, false)]
	[Association("WorkProvider", "ADTAudit", 0, AggregationType.None, false)]
	[Association("WorkProvider", "DTOControlsByRole", 0, AggregationType.None, false)]
	[Association("WorkProvider", "AExpressRole", 1, AggregationType.None, false)]
	[Association("WorkProvider", "SnapshotAssessmentSummary", 1, AggregationType.None, false)]
	[Association("WorkProvider", "VehicleCheckDef_WorkProvider", 1, AggregationType.None, false)]
	[Association("WorkProviderOptions", "WorkProviderOptions", 1, AggregationType.Compose, true)]
	[Association("WorkProvider", "Assessment", 0, AggregationType.None, false)]
	[Association("AttachmentPermissions", "AttachmentPermissions", 0, AggregationType.Compose, true)]
	[Association("AeeRuleSet", "AeeRuleSet", 0, AggregationType.Compose, true)]
	[Association("WorkProvider", "AeeBusRole_WorkProvider", 1, AggregationType.None, false)]
	[Association("WorkProvider", "SendSchedule", 0, AggregationType.None, false)]
	[PersistenceInfo("OBID", "WRKPRO", "ADMIN_NET")]
	public class WorkProvider : DocumentEntity
	{
		// Built in the constructor over Attributes; callers use it to test attribute null state
		// instead of reading a value that may fail to unbox.
		private WorkProviderIsNull m_IsNull;
		public WorkProviderIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			{
				// Registered under the same key the Code property and Attribute.Code use; the
				// three must stay identical.
				AddAttributeInfo("Code", 0, typeof (int));
			}
			{
				AddAttributeInfo("Description", 30, typeof (string));
			}
		}

		public WorkProvider() : base()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes so Code and Description are already in Attributes
			// when the null-state object receives it.
			m_IsNull = new WorkProviderIsNull(Attributes);
		}

		public int Code
		{
			// Unboxing to int throws if Code was never given a value or holds another numeric
			// type.
			get { return (int) Attributes["Code"].Value; }
			set { Attributes["Code"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public EntityList<WorkProviderMessages> WorkProviderMessages
		{
			// Returns the association's list view cast to a typed list; the cast fails at run time
			// if the entry is not an EntityList of this type.
			get { return (EntityList<WorkProviderMessages>) Associated["WorkProviderMessages"].AsList; }
		}

		public WorkProviderOptions WorkProviderOptions
		{
			// Read through AsObject as a single entity. Its association has 1 as third argument,
			// while the three list-valued compositions have 0.
			get { return (WorkProviderOptions) Associated["WorkProviderOptions"].AsObject; }
		}

		public EntityList<AttachmentPermissions> AttachmentPermissions
		{
			get { return (EntityList<AttachmentPermissions>) Associated["AttachmentPermissions"].AsList; }
		}

		public EntityList<AeeRuleSet> AeeRuleSet
		{
			get { return (EntityList<AeeRuleSet>) Associated["AeeRuleSet"].AsList; }
		}

      	// Keys into Associated for the four accessors above; they must match the association names
      	// declared on the class.
      	public static class Association
		{
			public const string WorkProviderMessages = "WorkProviderMessages";
			public const string WorkProviderOptions = "WorkProviderOptions";
			public const string AttachmentPermissions = "AttachmentPermissions";
			public const string AeeRuleSet = "AeeRuleSet";
		}
        
        	public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
		}
    }
}
