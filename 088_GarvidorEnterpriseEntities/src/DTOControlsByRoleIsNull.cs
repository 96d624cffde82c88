/*
 * Four null checks; each property looks up its own name in m_Attributes and returns true when that
 * entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DTOControlsByRoleIsNull : IsNullHelper
	{
		public DTOControlsByRoleIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool ControlName
		{
			get
			{
				return	m_Attributes["ControlName"].Value == null;
			}
		}
		
		public bool FormName
		{
			get
			{
				return	m_Attributes["FormName"].Value == null;
			}
		}
		
		public bool PropertyName
		{
			get
			{
				return	m_Attributes["PropertyName"].Value == null;
			}
		}
		
		/// <summary>
		/// Presence only: a stored value of any content, even false, reads as false here.
		/// </summary>
		public bool PropertyValue
		{
			get
			{
				return	m_Attributes["PropertyValue"].Value == null;
			}
		}
	}
}
