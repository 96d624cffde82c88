using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
[Serializable]
public class SalvageTypeOfDamageDataObject
{
#region Constructors

   /// <summary>
   /// Initializes a new instance of the SalvageTypeOfDamageDataObject class.
   /// </summary>
   /// <param name="copyFrom">Original object from which data is to be copied.</param>
   public SalvageTypeOfDamageDataObject( SalvageTypeOfDamage copyFrom )
   {
		m_OBID = copyFrom.OBID;
		if( !copyFrom.IsNull.TypeOfDamage )			m_TypeOfDamage = copyFrom.TypeOfDamage;
   }

   /// <summary>
   /// Initializes a new instance of the SalvageTypeOfDamageDataObject class.
   /// </summary>
   public SalvageTypeOfDamageDataObject()
   {}

#endregion Constructors

#region Methods

   /// <summary>
   /// Used to copy object properties into the specified entity.
   /// </summary>
   /// <param name="copyTo">Copy Destination</param>
   public void CopyBack( SalvageTypeOfDamage copyTo )
   {
      copyTo.OID.OBID = m_OBID;
		copyTo.TypeOfDamage = m_TypeOfDamage;
   }

#endregion Methods

#region Data

	private Guid m_OBID = Guid.Empty;
	public Guid OBID
	{
		get{ return m_OBID; }
		set{ m_OBID = value; }
	}
	private TypeOfDamageEnum m_TypeOfDamage;
	public TypeOfDamageEnum TypeOfDamage
	{
		get{ return m_TypeOfDamage; }
		set{ m_TypeOfDamage = value; }
	}
#endregion Data
}
}
