/*
 * Reports whether the BlendTime, PanelRef and PanelSize entries of the wrapped attribute table
 * have a null Value, rereading the table on each call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GenericBlendIsNull : IsNullHelper
	{
		public GenericBlendIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool BlendTime 
		{
			get{return this.m_Attributes["BlendTime"].Value == null;}
		}

		public bool PanelRef 
		{
			get{return this.m_Attributes["PanelRef"].Value == null;}
		}

		public bool PanelSize 
		{
			get{return this.m_Attributes["PanelSize"].Value == null;}
		}
	}
}
