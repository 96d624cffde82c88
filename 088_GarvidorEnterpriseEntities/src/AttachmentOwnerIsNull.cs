/*
 * Gives a null check for the SystemOner attribute: the property returns true when that entry's
 * Value is null, otherwise false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentOwnerIsNull : IsNullHelper
	{
		public AttachmentOwnerIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool SystemOner 
    {
      get {return ((m_Attributes["SystemOner"].Value == null) ? true : false);}
    }
    #endregion
	}
}
