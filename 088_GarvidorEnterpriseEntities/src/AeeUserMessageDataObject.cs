/*
 * Carries an AeeUserMessage, its text, MessageDate and DeletedDate, in serializable form. It is
 * filled from the entity by the constructor and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeUserMessageDataObject - data object serialiazable version of AeeUserMessage entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeUserMessageDataObject
	{
		/// <summary>
		/// A null DeletedDate on the source leaves DateTime.MinValue here. After CopyBack the
		/// target receives MinValue, not a null.
		/// </summary>
		private  DateTime m_DeletedDate = DateTime.MinValue;
		private  string m_Message = null;
		private  DateTime m_MessageDate = DateTime.MinValue;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeUserMessageDataObject(AeeUserMessage copyFrom)
		{
			// Each field is copied only when its IsNull flag is clear, and the key is always
			// copied.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DeletedDate) m_DeletedDate = copyFrom.DeletedDate;
			if (!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.MessageDate) m_MessageDate = copyFrom.MessageDate;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeUserMessageDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeUserMessage copyTo)
		{
			// The key goes through OID, and all three fields are written unconditionally.
			copyTo.OID.OBID = m_OBID;
			copyTo.DeletedDate = m_DeletedDate;
			copyTo.Message = m_Message;
			copyTo.MessageDate = m_MessageDate;
		}

		/// <summary>
		/// Property to return DeletedDate
		/// </summary>
		public  DateTime DeletedDate
		{
			get{ return m_DeletedDate; }
			set{ m_DeletedDate = value; }
		}

		/// <summary>
		/// Property to return Message
		/// </summary>
		public  string Message
		{
			get{ return m_Message; }
			set{ m_Message = value; }
		}

		/// <summary>
		/// Property to return MessageDate
		/// </summary>
		public  DateTime MessageDate
		{
			get{ return m_MessageDate; }
			set{ m_MessageDate = value; }
		}

	}
}
