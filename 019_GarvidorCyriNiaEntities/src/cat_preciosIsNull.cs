/*
 * Gives a null check for each of thirteen attribute columns. Some keys are upper-case and some are
 * lower-case with a suffix. Every getter indexes the inherited m_Attributes with a literal copied
 * exactly from its property name, letter case included, and returns true only when the stored
 * Value is null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class cat_preciosIsNull : IsNullHelper
	{		
		public cat_preciosIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		/// <summary>
		/// Tests only whether the ANO entry is null. A stored year of any number gives false.
		/// </summary>
		public bool ANO
		{
			get { return m_Attributes["ANO"].Value == null; }
		}

		public bool diciembre_2013
		{
			get { return m_Attributes["diciembre_2013"].Value == null; }
		}

		public bool enero_2014
		{
			get { return m_Attributes["enero_2014"].Value == null; }
		}

		public bool febrero_2014
		{
			get { return m_Attributes["febrero_2014"].Value == null; }
		}

		public bool id_catalogo
		{
			get { return m_Attributes["id_catalogo"].Value == null; }
		}

		public bool MARCA
		{
			get { return m_Attributes["MARCA"].Value == null; }
		}

		public bool marzo_2014
		{
			get { return m_Attributes["marzo_2014"].Value == null; }
		}

		public bool MODELO
		{
			get { return m_Attributes["MODELO"].Value == null; }
		}

		public bool noviembre_2013
		{
			get { return m_Attributes["noviembre_2013"].Value == null; }
		}

		public bool octubre_2013
		{
			get { return m_Attributes["octubre_2013"].Value == null; }
		}

		/// <summary>
		/// A list price of zero still counts as a value here.
		/// </summary>
		public bool P_LIST
		{
			get { return m_Attributes["P_LIST"].Value == null; }
		}

		public bool septiembre_2013
		{
			get { return m_Attributes["septiembre_2013"].Value == null; }
		}

		public bool VERSION_C
		{
			get { return m_Attributes["VERSION_C"].Value == null; }
		}
		
	}
}
