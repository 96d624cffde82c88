using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AssmntDamageEvalIsNull : IsNullHelper
	{
		public AssmntDamageEvalIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool Assessment_FK 
    {
      get {return ((m_Attributes["Assessment_FK"].Value == null) ? true : false);}
    }

    public bool BoatNumber 
    {
      get {return ((m_Attributes["BoatNumber"].Value == null) ? true : false);}
    }

    public bool Notes 
    {
      get {return ((m_Attributes["Notes"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A score of 0 counts as a value and gives false; only null gives true.
    /// </summary>
    public bool Score 
    {
      get {return ((m_Attributes["Score"].Value == null) ? true : false);}
    }

    public bool UserSignature 
    {
      get {return ((m_Attributes["UserSignature"].Value == null) ? true : false);}
    }
    #endregion
	}
}
