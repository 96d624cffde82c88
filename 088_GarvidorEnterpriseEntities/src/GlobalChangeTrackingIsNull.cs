/*
 * Reports, key by key, whether the change-tracking entries in the wrapped attribute table hold a
 * null Value. The lookup is repeated on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GlobalChangeTrackingIsNull : IsNullHelper
	{
		public GlobalChangeTrackingIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		/// <summary>
		/// Checks for a missing DateCreated and DateUpdated separately, so a record can report one
		/// date set and the other null.
		/// </summary>
		public bool DateCreated 
		{
			get{return this.m_Attributes["DateCreated"].Value == null;}
		}

		public bool DateUpdated 
		{
			get{return this.m_Attributes["DateUpdated"].Value == null;}
		}

		public bool EntityType 
		{
			get{return this.m_Attributes["EntityType"].Value == null;}
		}

		public bool EventDetails 
		{
			get{return this.m_Attributes["EventDetails"].Value == null;}
		}

		public bool Operation 
		{
			get{return this.m_Attributes["Operation"].Value == null;}
		}

		/// <summary>
		/// True only when Status has no value at all; it does not look at what a stored status
		/// says.
		/// </summary>
		public bool Status 
		{
			get{return this.m_Attributes["Status"].Value == null;}
		}

		public bool UpdateClientID 
		{
			get{return this.m_Attributes["UpdateClientID"].Value == null;}
		}

		public bool WAN 
		{
			get{return this.m_Attributes["WAN"].Value == null;}
		}
	}
}
