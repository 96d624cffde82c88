/*
 * Two properties, Details and EntryDate, each true when the m_Attributes entry with the same name
 * has a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Import_LogIsNull : IsNullHelper
	{
		public DREP_Import_LogIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Details
		{
			get
			{
				return	m_Attributes["Details"].Value == null;
			}
		}
		
		public bool EntryDate
		{
			get
			{
				return	m_Attributes["EntryDate"].Value == null;
			}
		}
	}
}
