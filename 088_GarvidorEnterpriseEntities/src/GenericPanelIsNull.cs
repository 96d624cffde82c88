/*
 * Reports whether the Description, PanelRef and TPSCat entries of the wrapped attribute table have
 * a null Value, one independent getter for each key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericPanelIsNull : IsNullHelper
	{
		public GenericPanelIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Description 
		{
			get{return this.m_Attributes["Description"].Value == null;}
		}

		public bool PanelRef 
		{
			get{return this.m_Attributes["PanelRef"].Value == null;}
		}

		public bool TPSCat 
		{
			get{return this.m_Attributes["TPSCat"].Value == null;}
		}
	}
}
