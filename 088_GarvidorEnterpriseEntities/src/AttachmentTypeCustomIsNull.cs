/*
 * Tells whether the CustomName entry of the attribute table passed to the base class currently
 * holds a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentTypeCustomIsNull : IsNullHelper
	{
		public AttachmentTypeCustomIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool CustomName 
    {
      get {return ((m_Attributes["CustomName"].Value == null) ? true : false);}
    }
    #endregion
	}
}
