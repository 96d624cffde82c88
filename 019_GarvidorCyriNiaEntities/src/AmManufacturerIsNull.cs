/*
 * Answers, per column, whether an attribute table holds a value, across seven keys. Each getter
 * indexes the inherited m_Attributes by a literal key and returns true when that entry's Value is
 * null. Any stored value, even an empty string, gives false.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmManufacturerIsNull : IsNullHelper
	{		
		/// <summary>
		/// The table goes straight to the base constructor, and this class keeps no copy of its
		/// own.
		/// </summary>
		public AmManufacturerIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool CodeText
		{
			get { return m_Attributes["CodeText"].Value == null; }
		}

		public bool Country
		{
			get { return m_Attributes["Country"].Value == null; }
		}

		public bool DateCreated
		{
			get { return m_Attributes["DateCreated"].Value == null; }
		}

		public bool DateUpdated
		{
			get { return m_Attributes["DateUpdated"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool ManufacturerCode
		{
			get { return m_Attributes["ManufacturerCode"].Value == null; }
		}

		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}
		
	}
}
