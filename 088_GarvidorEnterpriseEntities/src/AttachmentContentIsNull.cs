/*
 * Exposes null checks for the CreationDate and Data entries of an attribute table; each property
 * looks up its key in m_Attributes on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AttachmentContentIsNull : IsNullHelper
	{
		public AttachmentContentIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool CreationDate 
    {
      get {return ((m_Attributes["CreationDate"].Value == null) ? true : false);}
    }

    public bool Data 
    {
      get {return ((m_Attributes["Data"].Value == null) ? true : false);}
    }
    #endregion
	}
}
