/*
 * Null checks for twelve attributes, one bool property each. A getter looks up the key equal to
 * its own name in the inherited m_Attributes table and returns true only when that entry's Value
 * is null. Nothing is cached, so each read repeats the lookup.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable is not inherited, so this class carries its own mark; serializing it also needs
	/// IsNullHelper and its fields to be serializable.
	/// </summary>
	[Serializable()]
	public class CourtesyCarIsNull : IsNullHelper
	{
		public CourtesyCarIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Comments
		{
			get
			{
				return	m_Attributes["Comments"].Value == null;
			}
		}
		
		public bool DateOut
		{
			get
			{
				return	m_Attributes["DateOut"].Value == null;
			}
		}
		
		public bool DateReturn
		{
			get
			{
				return	m_Attributes["DateReturn"].Value == null;
			}
		}
		
		public bool DropOffLocation
		{
			get
			{
				return	m_Attributes["DropOffLocation"].Value == null;
			}
		}
		
		public bool Manufacturer
		{
			get
			{
				return	m_Attributes["Manufacturer"].Value == null;
			}
		}
		
		public bool MileageIn
		{
			get
			{
				return	m_Attributes["MileageIn"].Value == null;
			}
		}
		
		public bool MileageOut
		{
			get
			{
				return	m_Attributes["MileageOut"].Value == null;
			}
		}
		
		public bool Model
		{
			get
			{
				return	m_Attributes["Model"].Value == null;
			}
		}
		
		public bool PickUpLocation
		{
			get
			{
				return	m_Attributes["PickUpLocation"].Value == null;
			}
		}
		
		public bool Registration
		{
			get
			{
				return	m_Attributes["Registration"].Value == null;
			}
		}
		
		public bool ReturnComment
		{
			get
			{
				return	m_Attributes["ReturnComment"].Value == null;
			}
		}
		
		public bool TBA
		{
			get
			{
				return	m_Attributes["TBA"].Value == null;
			}
		}
	}
}
