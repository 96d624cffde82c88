/*
 * Eight null checks, each looking up its own property name in m_Attributes and returning whether
 * that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageEvaluationIsNull : IsNullHelper
	{
		public DamageEvaluationIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Description
		{
			get
			{
				return	m_Attributes["Description"].Value == null;
			}
		}
		
		public bool GroupCode
		{
			get
			{
				return	m_Attributes["GroupCode"].Value == null;
			}
		}
		
		public bool Legend
		{
			get
			{
				return	m_Attributes["Legend"].Value == null;
			}
		}
		
		public bool LineColor
		{
			get
			{
				return	m_Attributes["LineColor"].Value == null;
			}
		}
		
		public bool Scorable
		{
			get
			{
				return	m_Attributes["Scorable"].Value == null;
			}
		}
		
		public bool Sequence
		{
			get
			{
				return	m_Attributes["Sequence"].Value == null;
			}
		}
		
		public bool Structural
		{
			get
			{
				return	m_Attributes["Structural"].Value == null;
			}
		}
		
		/// <summary>
		/// The property named Value does not clash with the .Value read on the entry, since that is
		/// member access on the indexer result, not on this class.
		/// </summary>
		public bool Value
		{
			get
			{
				return	m_Attributes["Value"].Value == null;
			}
		}
	}
}
