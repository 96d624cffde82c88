/*
 * Null checks for the CreatedDate and Image attributes; a true result means the entry's Value is
 * null, and each property rereads m_Attributes when called.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexImageContentIsNull : IsNullHelper
	{
		public ZendarexImageContentIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool CreatedDate 
    {
      get {return ((m_Attributes["CreatedDate"].Value == null) ? true : false);}
    }

    public bool Image 
    {
      get {return ((m_Attributes["Image"].Value == null) ? true : false);}
    }
    #endregion
	}
}
