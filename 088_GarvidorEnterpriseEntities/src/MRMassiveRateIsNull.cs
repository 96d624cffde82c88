/*
 * Reports whether each of the five MRMassiveRate attributes is null, by key lookup in the table
 * handed to IsNullHelper. A property is true only when the entry's Value is null, so any stored
 * code, date or status gives false.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MRMassiveRateIsNull : IsNullHelper
	{
		public MRMassiveRateIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Code { get { return (m_Attributes["Code"].Value==null); } }
		public bool CreationDate { get { return (m_Attributes["CreationDate"].Value==null); } }
		public bool LastUpdatedDate { get { return (m_Attributes["LastUpdatedDate"].Value==null); } }
		public bool Name { get { return (m_Attributes["Name"].Value==null); } }
		public bool Status { get { return (m_Attributes["Status"].Value==null); } }
	}
}
