/*
 * Reports whether each hub bypass field has a null Value in the wrapped attribute table. Each
 * getter looks up its fixed key in m_Attributes on every call, so results track later changes to
 * the table, and every field is checked on its own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HubBypassIsNull : IsNullHelper
	{
		public HubBypassIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool AssessmentNumber 
		{
			get{return this.m_Attributes["AssessmentNumber"].Value == null;}
		}

		/// <summary>
		/// The key is spelled CompanyId with a lower-case d, unlike the CompanyID key used in the
		/// history check response; each class uses its own literal.
		/// </summary>
		public bool CompanyId 
		{
			get{return this.m_Attributes["CompanyId"].Value == null;}
		}

		public bool DoorCode 
		{
			get{return this.m_Attributes["DoorCode"].Value == null;}
		}

		public bool EntryDate 
		{
			get{return this.m_Attributes["EntryDate"].Value == null;}
		}

		public bool ModelSheet 
		{
			get{return this.m_Attributes["ModelSheet"].Value == null;}
		}

		public bool Originator 
		{
			get{return this.m_Attributes["Originator"].Value == null;}
		}

		/// <summary>
		/// The five Tmis-prefixed getters each check one key; none of them tells whether the Tmis
		/// group as a whole is filled in.
		/// </summary>
		public bool TmisBillingGroup 
		{
			get{return this.m_Attributes["TmisBillingGroup"].Value == null;}
		}

		public bool TmisDerivativeCode 
		{
			get{return this.m_Attributes["TmisDerivativeCode"].Value == null;}
		}

		public bool TmisReference 
		{
			get{return this.m_Attributes["TmisReference"].Value == null;}
		}

		public bool TmisSerialNumber 
		{
			get{return this.m_Attributes["TmisSerialNumber"].Value == null;}
		}

		public bool TmisSubscriberTerminalId 
		{
			get{return this.m_Attributes["TmisSubscriberTerminalId"].Value == null;}
		}
	}
}
