/*
 * Reports whether the Description, EncodedIconData, IconData and Name entries of the wrapped
 * attribute table have a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class IconDataIsNull : IsNullHelper
	{
		public IconDataIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Description 
		{
			get{return this.m_Attributes["Description"].Value == null;}
		}

		/// <summary>
		/// EncodedIconData and IconData are separate keys, so one can be present while the other is
		/// null.
		/// </summary>
		public bool EncodedIconData 
		{
			get{return this.m_Attributes["EncodedIconData"].Value == null;}
		}

		public bool IconData 
		{
			get{return this.m_Attributes["IconData"].Value == null;}
		}

		public bool Name 
		{
			get{return this.m_Attributes["Name"].Value == null;}
		}
	}
}
