/*
 * Two null checks, AssessmentNumber and Originator, each comparing the Value of the m_Attributes
 * entry keyed by its own name with null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Send_ProcessingIsNull : IsNullHelper
	{
		public DREP_Send_ProcessingIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AssessmentNumber
		{
			get
			{
				return	m_Attributes["AssessmentNumber"].Value == null;
			}
		}
		
		public bool Originator
		{
			get
			{
				return	m_Attributes["Originator"].Value == null;
			}
		}
	}
}
