/*
 * Records a company's own wording for a reason in CustomDescription and links it to an EventType,
 * an AuthReason, an AeeBusRole and a list of CmpReasonDocument records. The constructor registers
 * the single attribute and then builds IsNull over Attributes. The linked records are read from
 * and written to the inherited Associated collection by the names in the Association class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "CMPRSN", "ADMIN_NET")]
	[AssociationAttribute("EventType", "EventType", 1, AggregationType.Master, true)]
	[AssociationAttribute("CmpReasonDocument", "CmpReasonDocument", 0, AggregationType.Shared, true)]
	[AssociationAttribute("AuthReason", "AuthReason", 1, AggregationType.Master, true)]
	[AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.Master, true)]
	[Serializable]
	public class CompanyReason : DocumentEntity 
	{
		private CompanyReasonIsNull m_IsNull;
		public CompanyReasonIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    // CustomDescription passes 100 rather than the 255 used for the string fields of
		    // CompanyModel.
		    AddAttributeInfo("CustomDescription", 100, typeof(string));
		}

        public static class Association
        {
            public const string EventType = "EventType";
            public const string CmpReasonDocument = "CmpReasonDocument";
            public const string AuthReason = "AuthReason";
            public const string AeeBusRole = "AeeBusRole";
        }
        public static class Attribute
        {
            public const string CustomDescription = "CustomDescription";
        }
		public CompanyReason()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyReasonIsNull(Attributes);
		}

		public string CustomDescription
		{
			get { return Attributes["CustomDescription"].Value as string; }
			set { Attributes["CustomDescription"].Value = value; }
		}
		
		public EventType EventType
		{
			get { return (EventType) Associated["EventType"].AsObject; }
			// Setting goes through AsList.Replace on the same entry that the getter reads through
			// AsObject.
			set { Associated["EventType"].AsList.Replace(value); }
		}
		/// <summary>
		/// CmpReasonDocument is the only association here declared with 0 instead of 1, and it is
		/// returned as the whole EntityList by casting AsList, with no setter, so it cannot be
		/// assigned.
		/// </summary>
		public EntityList<CmpReasonDocument> CmpReasonDocument
		{
			get { return (EntityList<CmpReasonDocument>) Associated["CmpReasonDocument"].AsList; }
		}
		public AuthReason AuthReason
		{
			get { return (AuthReason) Associated["AuthReason"].AsObject; }
			set { Associated["AuthReason"].AsList.Replace(value); }
		}
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole) Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
	}
}
