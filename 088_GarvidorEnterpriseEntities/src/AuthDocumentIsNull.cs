/*
 * Provides null checks for the Code and Description attributes; each property indexes m_Attributes
 * by its own name and compares the entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AuthDocumentIsNull : IsNullHelper
	{
		public AuthDocumentIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Code 
    {
      get {return ((m_Attributes["Code"].Value == null) ? true : false);}
    }

    public bool Description 
    {
      get {return ((m_Attributes["Description"].Value == null) ? true : false);}
    }
    #endregion
	}
}
