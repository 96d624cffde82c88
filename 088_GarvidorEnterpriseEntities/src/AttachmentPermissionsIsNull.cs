/*
 * Wraps an attribute table to report whether its Permitted entry has a null Value; nothing is
 * cached, so each read rechecks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentPermissionsIsNull : IsNullHelper
	{
		public AttachmentPermissionsIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Permitted 
    {
      get {return ((m_Attributes["Permitted"].Value == null) ? true : false);}
    }
    #endregion
	}
}
