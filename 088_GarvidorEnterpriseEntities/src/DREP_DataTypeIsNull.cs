/*
 * Four null checks; each property returns true when the m_Attributes entry under its own name has
 * a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_DataTypeIsNull : IsNullHelper
	{
		public DREP_DataTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Category
		{
			get
			{
				return	m_Attributes["Category"].Value == null;
			}
		}
		
		public bool DataType
		{
			get
			{
				return	m_Attributes["DataType"].Value == null;
			}
		}
		
		/// <summary>
		/// True means the value is absent, not that a flag is set: a stored false is non-null, so
		/// this returns false for it.
		/// </summary>
		public bool DoNotProcess
		{
			get
			{
				return	m_Attributes["DoNotProcess"].Value == null;
			}
		}
		
		public bool ProcessingOrder
		{
			get
			{
				return	m_Attributes["ProcessingOrder"].Value == null;
			}
		}
	}
}
