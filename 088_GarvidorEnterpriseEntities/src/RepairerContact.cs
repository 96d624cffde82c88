/*
 * The RepairerContact entity, the repairer's POC (POC names it as its subclass): its attributes are the
 * columns its DataObject and IsNull twins carry beside POC's contact type.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RPRCNT", "LEGACY_NET")]
	public class RepairerContact : POC
	{
		private RepairerContactIsNull m_IsNull;
		public new RepairerContactIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AbleToAuthorise", 0, typeof(RepairerAbleToAuthoriseEnum));
			AddAttributeInfo("ApprovalType", 0, typeof(RepairerApprovalTypeEnum));
			AddAttributeInfo("CityCode", 0, typeof(string));
			AddAttributeInfo("InScheme", 0, typeof(Boolean));
			AddAttributeInfo("VATRate", 0, typeof(Double));
		}

		public RepairerContact()
		{
			InitialiseAttributes();
			m_IsNull = new RepairerContactIsNull(Attributes);
		}

		public new static class Association
		{
		}

		public new static class Attribute
		{
			public const string AbleToAuthorise = "AbleToAuthorise";
			public const string ApprovalType = "ApprovalType";
			public const string CityCode = "CityCode";
			public const string InScheme = "InScheme";
			public const string VATRate = "VATRate";
			public const string ContactType = "ContactType";
		}

		public RepairerAbleToAuthoriseEnum AbleToAuthorise
		{
			get { return (RepairerAbleToAuthoriseEnum)Attributes["AbleToAuthorise"].Value; }
			set { Attributes["AbleToAuthorise"].Value = value; }
		}

		public RepairerApprovalTypeEnum ApprovalType
		{
			get { return (RepairerApprovalTypeEnum)Attributes["ApprovalType"].Value; }
			set { Attributes["ApprovalType"].Value = value; }
		}

		public string CityCode
		{
			get { return Attributes["CityCode"].Value as string; }
			set { Attributes["CityCode"].Value = value; }
		}

		public Boolean InScheme
		{
			get { return (Boolean)Attributes["InScheme"].Value; }
			set { Attributes["InScheme"].Value = value; }
		}

		public Double VATRate
		{
			get { return (Double)Attributes["VATRate"].Value; }
			set { Attributes["VATRate"].Value = value; }
		}
	}
}
