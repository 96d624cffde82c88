/*
 * Four null checks; each property looks up its own name in m_Attributes and reports whether that
 * entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageVehicleTypeIsNull : IsNullHelper
	{
		public DamageVehicleTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		/// <summary>
		/// Tests presence only: a stored false is non-null, so Active returns false for it.
		/// </summary>
		public bool Active
		{
			get
			{
				return	m_Attributes["Active"].Value == null;
			}
		}
		
		public bool Description
		{
			get
			{
				return	m_Attributes["Description"].Value == null;
			}
		}
		
		public bool ImageContent
		{
			get
			{
				return	m_Attributes["ImageContent"].Value == null;
			}
		}
		
		public bool Numeric
		{
			get
			{
				return	m_Attributes["Numeric"].Value == null;
			}
		}
	}
}
