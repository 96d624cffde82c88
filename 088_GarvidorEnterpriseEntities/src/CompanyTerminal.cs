/*
 * Stores a company name against a terminal identifier as a persistable record with two string
 * fields and no linked records; both properties read and write Attributes under the names
 * registered in InitialiseAttributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "COTERM", "LEGACY_NET")]
	[Serializable]
	public class CompanyTerminal : DocumentEntity 
	{
		private CompanyTerminalIsNull m_IsNull;
		public CompanyTerminalIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    // The numbers passed differ from the 255 used in CompanyModel: 80 for Company_Name and
		    // 8 for TerminalID.
		    AddAttributeInfo("Company_Name", 80, typeof(string));
		    AddAttributeInfo("TerminalID", 8, typeof(string));
		}

        public static class Attribute
        {
            public const string Company_Name = "Company_Name";
            public const string TerminalID = "TerminalID";
        }
		public CompanyTerminal()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyTerminalIsNull(Attributes);
		}

		public string Company_Name
		{
			get { return Attributes["Company_Name"].Value as string; }
			set { Attributes["Company_Name"].Value = value; }
		}
		
		public string TerminalID
		{
			get { return Attributes["TerminalID"].Value as string; }
			set { Attributes["TerminalID"].Value = value; }
		}
	}
}
