/*
 * Turns eight columns of an attribute table into booleans, each true when the column's Value is
 * null. Every getter indexes the inherited m_Attributes by a fixed key on each call.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmPartAudapadIsNull : IsNullHelper
	{		
		public AmPartAudapadIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool BG
		{
			get { return m_Attributes["BG"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool GuideNumber
		{
			get { return m_Attributes["GuideNumber"].Value == null; }
		}

		public bool HelpText
		{
			get { return m_Attributes["HelpText"].Value == null; }
		}

		public bool PIndex
		{
			get { return m_Attributes["PIndex"].Value == null; }
		}

		/// <summary>
		/// A stored zero is still a value, so it yields false. Only a null Value yields true.
		/// </summary>
		public bool ReferencePrice
		{
			get { return m_Attributes["ReferencePrice"].Value == null; }
		}

		public bool Subzone
		{
			get { return m_Attributes["Subzone"].Value == null; }
		}

		public bool Zone
		{
			get { return m_Attributes["Zone"].Value == null; }
		}
		
	}
}
