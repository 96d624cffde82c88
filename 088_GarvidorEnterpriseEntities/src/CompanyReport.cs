/*
 * Links a company's AeeBusRole to a Report and keeps an Active flag for that pairing. Both links
 * are read through AsObject and set through AsList.Replace on the inherited Associated collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The first PersistenceInfo argument is null here, where the other company records pass OBID,
	/// and no third argument is given.
	/// </summary>
	[PersistenceInfo(null, "COMREP")]
	[AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.Master, true)]
	[AssociationAttribute("Report", "Report", 1, AggregationType.Master, true)]
	[Serializable]
	public class CompanyReport : DocumentEntity 
	{
		private CompanyReportIsNull m_IsNull;
		public CompanyReportIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    AddAttributeInfo("Active", 0, typeof(bool));
		}

        public static class Association
        {
            public const string AeeBusRole = "AeeBusRole";
            public const string Report = "Report";
        }
        public static class Attribute
        {
            public const string Active = "Active";
        }
		public CompanyReport()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyReportIsNull(Attributes);
		}

		public bool Active
		{
			// Active is unboxed on read, so a null entry throws rather than reading as false.
			get { return (bool) Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}
		
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole) Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
		public Report Report
		{
			get { return (Report) Associated["Report"].AsObject; }
			set { Associated["Report"].AsList.Replace(value); }
		}
	}
}
