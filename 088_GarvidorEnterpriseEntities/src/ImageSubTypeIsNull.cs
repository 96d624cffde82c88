/*
 * Reports whether the Code and Description entries of the wrapped attribute table hold a null
 * Value, one getter for each key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImageSubTypeIsNull : IsNullHelper
	{
		public ImageSubTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool Code 
		{
			get{return this.m_Attributes["Code"].Value == null;}
		}

		public bool Description 
		{
			get{return this.m_Attributes["Description"].Value == null;}
		}
	}
}
