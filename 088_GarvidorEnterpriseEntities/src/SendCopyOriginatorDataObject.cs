using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
[Serializable]
public class SendCopyOriginatorDataObject
{
#region Constructors

   /// <summary>
   /// Initializes a new instance of the SendCopyOriginatorDataObject class.
   /// </summary>
   /// <param name="copyFrom">Original object from which data is to be copied.</param>
   public SendCopyOriginatorDataObject( SendCopyOriginator copyFrom )
   {
		m_OBID = copyFrom.OBID;
		if( !copyFrom.IsNull.DateModified )			m_DateModified = copyFrom.DateModified;
   }

   /// <summary>
   /// Initializes a new instance of the SendCopyOriginatorDataObject class.
   /// </summary>
   public SendCopyOriginatorDataObject()
   {}

#endregion Constructors

#region Methods

   /// <summary>
   /// Used to copy object properties into the specified entity.
   /// </summary>
   /// <param name="copyTo">Copy Destination</param>
   public void CopyBack( SendCopyOriginator copyTo )
   {
      copyTo.OID.OBID = m_OBID;
		copyTo.DateModified = m_DateModified;
   }

#endregion Methods

#region Data

	private Guid m_OBID = Guid.Empty;
	public Guid OBID
	{
		get{ return m_OBID; }
		set{ m_OBID = value; }
	}
	private DateTime m_DateModified;
	public DateTime DateModified
	{
		get{ return m_DateModified; }
		set{ m_DateModified = value; }
	}
#endregion Data
}
}
