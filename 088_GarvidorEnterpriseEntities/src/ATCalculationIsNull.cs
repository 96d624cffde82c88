/*
 * Answers, for each of three attribute keys, whether that entry in the inherited m_Attributes
 * table has a null Value. Each getter looks its key up again on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ATCalculationIsNull : IsNullHelper
	{
		public ATCalculationIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    /// <summary>
    /// Any stored date, even a default one, is non-null here, so only a null Value gives true.
    /// </summary>
    public bool CalculationDate 
    {
      get {return ((m_Attributes["CalculationDate"].Value == null) ? true : false);}
    }

    public bool TPSVersion 
    {
      get {return ((m_Attributes["TPSVersion"].Value == null) ? true : false);}
    }
    
    public bool TTSVersion 
    {
      get {return ((m_Attributes["TTSVersion"].Value == null) ? true : false);}
    }
    #endregion
	}
}
