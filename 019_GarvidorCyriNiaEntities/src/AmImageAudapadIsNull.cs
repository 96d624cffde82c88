/*
 * Turns four attribute columns into null flags by indexing m_Attributes with each property's name.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmImageAudapadIsNull : IsNullHelper
	{		
		public AmImageAudapadIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool Hash
		{
			get { return m_Attributes["Hash"].Value == null; }
		}

		public bool Image
		{
			get { return m_Attributes["Image"].Value == null; }
		}

		public bool IsValid
		{
			// True means the IsValid entry is empty. It says nothing about whether the record is
			// valid.
			get { return m_Attributes["IsValid"].Value == null; }
		}

		public bool PartNumber
		{
			get { return m_Attributes["PartNumber"].Value == null; }
		}
		
	}
}
