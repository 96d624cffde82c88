/*
 * Five bool properties, each reading the m_Attributes entry whose key equals its own name and
 * returning true when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CsElementIsNull : IsNullHelper
	{
		public CsElementIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool ElementType
		{
			get
			{
				return	m_Attributes["ElementType"].Value == null;
			}
		}
		
		public bool Label
		{
			get
			{
				return	m_Attributes["Label"].Value == null;
			}
		}
		
		public bool ParentUrl
		{
			get
			{
				return	m_Attributes["ParentUrl"].Value == null;
			}
		}
		
		public bool Selector
		{
			get
			{
				return	m_Attributes["Selector"].Value == null;
			}
		}
		
		/// <summary>
		/// This property hides the System namespace by simple name within the class, so code added
		/// here must write global::System to reach the namespace.
		/// </summary>
		public bool System
		{
			get
			{
				return	m_Attributes["System"].Value == null;
			}
		}
	}
}
