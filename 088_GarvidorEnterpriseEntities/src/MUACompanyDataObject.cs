/*
 * Carries a MUACompany record's OBID and XMLRules text as a serializable object. The constructor
 * copies XMLRules only when it is not flagged null. CopyBack writes both back, the identifier
 * through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MUACompanyDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MUACompany data object.
	/// </remarks>
	[Serializable]
	public class MUACompanyDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public MUACompanyDataObject(MUACompany copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// XMLRules is kept as a raw string and is never parsed or checked here, so its text
			// passes through unchanged both ways.
			if (!copyFrom.IsNull.XMLRules) m_XMLRules = copyFrom.XMLRules;
		}

		public MUACompanyDataObject()
		{
		}

		public void CopyBack(MUACompany copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.XMLRules = m_XMLRules;
		}
		#region Properties

		private string m_XMLRules;
		public string XMLRules
		{
			get {return m_XMLRules; }
			set
			{
				m_XMLRules = value;
			}
		}

		#endregion
	}
}
