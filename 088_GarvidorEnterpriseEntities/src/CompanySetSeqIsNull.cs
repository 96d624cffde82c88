/*
 * Reports for five company sequence attributes whether each is unset. Every property looks up its
 * key in the attribute table held by IsNullHelper and returns true only when that entry's Value is
 * null, so a stored zero or false still counts as set.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class CompanySetSeqIsNull : IsNullHelper
	{
		public CompanySetSeqIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool IsActive { get { return (m_Attributes["IsActive"].Value==null); } }
		public bool Prefix { get { return (m_Attributes["Prefix"].Value==null); } }
		public bool Sequence { get { return (m_Attributes["Sequence"].Value==null); } }
		public bool SequenceType { get { return (m_Attributes["SequenceType"].Value==null); } }
		public bool Sufix { get { return (m_Attributes["Sufix"].Value==null); } }
	}
}
