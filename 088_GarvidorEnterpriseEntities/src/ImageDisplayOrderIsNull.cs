/*
 * Reports whether the DisplayOrder and ImageHeaderOBID entries of the wrapped attribute table hold
 * a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImageDisplayOrderIsNull : IsNullHelper
	{
		public ImageDisplayOrderIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		/// <summary>
		/// A display order of 0 is a stored value and reports false.
		/// </summary>
		public bool DisplayOrder 
		{
			get{return this.m_Attributes["DisplayOrder"].Value == null;}
		}

		public bool ImageHeaderOBID 
		{
			get{return this.m_Attributes["ImageHeaderOBID"].Value == null;}
		}
	}
}
