/*
 * Reports whether each identifying field of a history check request has a null Value in the
 * wrapped attribute table, looking up its fixed key on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HistoryCheckRequestIsNull : IsNullHelper
	{
		public HistoryCheckRequestIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool AssessmentNumber 
		{
			get{return this.m_Attributes["AssessmentNumber"].Value == null;}
		}

		public bool ClaimReferenceNumber 
		{
			get{return this.m_Attributes["ClaimReferenceNumber"].Value == null;}
		}

		public bool EngineNumber 
		{
			get{return this.m_Attributes["EngineNumber"].Value == null;}
		}

		public bool Originator 
		{
			get{return this.m_Attributes["Originator"].Value == null;}
		}

		public bool Registration 
		{
			get{return this.m_Attributes["Registration"].Value == null;}
		}

		/// <summary>
		/// Each identifier is tested on its own; this class offers no combined check for whether
		/// any of VIN, Registration or EngineNumber is present.
		/// </summary>
		public bool VIN 
		{
			get{return this.m_Attributes["VIN"].Value == null;}
		}
	}
}
