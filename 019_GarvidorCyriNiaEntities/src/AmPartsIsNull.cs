/*
 * Gives a null check for each of nine attribute columns. Each property looks up a key identical to
 * its name in the inherited m_Attributes and returns true when that entry's Value is null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmPartsIsNull : IsNullHelper
	{		
		public AmPartsIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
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

		public bool OptionCode
		{
			get { return m_Attributes["OptionCode"].Value == null; }
		}

		public bool Position
		{
			get { return m_Attributes["Position"].Value == null; }
		}

		public bool ReferenceCode
		{
			get { return m_Attributes["ReferenceCode"].Value == null; }
		}

		/// <summary>
		/// Key and property share the exact spelling SGN, so renaming one alone would break the
		/// lookup.
		/// </summary>
		public bool SGN
		{
			get { return m_Attributes["SGN"].Value == null; }
		}

		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}
		
	}
}
