/*
 * Reports whether the Comments, EventType and UpdatedDate entries of the wrapped attribute table
 * hold a null Value, each checked on its own read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImageHistoryIsNull : IsNullHelper
	{
		public ImageHistoryIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Comments 
		{
			get{return this.m_Attributes["Comments"].Value == null;}
		}

		public bool EventType 
		{
			get{return this.m_Attributes["EventType"].Value == null;}
		}

		public bool UpdatedDate 
		{
			get{return this.m_Attributes["UpdatedDate"].Value == null;}
		}
	}
}
