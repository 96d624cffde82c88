using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ZendarexSourceFilterFieldIsNull : IsNullHelper
	{
		public ZendarexSourceFilterFieldIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool DocPath 
    {
      get {return ((m_Attributes["DocPath"].Value == null) ? true : false);}
    }

    public bool FieldName 
    {
      get {return ((m_Attributes["FieldName"].Value == null) ? true : false);}
    }
    
    /// <summary>
    /// A sequence number of 0 is stored data and gives false.
    /// </summary>
    public bool SeqNumber 
    {
      get {return ((m_Attributes["SeqNumber"].Value == null) ? true : false);}
    }
    #endregion
	}
}
