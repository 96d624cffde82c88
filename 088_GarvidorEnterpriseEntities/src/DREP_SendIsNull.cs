/*
 * Thirteen bool properties, each reporting whether the m_Attributes entry whose key equals the
 * property name has a null Value. Keys mix underscore and camel-case forms (Completed_Date beside
 * SendStatus) and are used exactly as written.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Marked per class since Serializable is not inherited; IsNullHelper and its field types must
	/// be serializable too for serialization to work.
	/// </summary>
	[Serializable()]
	public class DREP_SendIsNull : IsNullHelper
	{
		public DREP_SendIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AssessmentNumber
		{
			get
			{
				return	m_Attributes["AssessmentNumber"].Value == null;
			}
		}
		
		public bool Completed_Date
		{
			get
			{
				return	m_Attributes["Completed_Date"].Value == null;
			}
		}
		
		public bool DataKey
		{
			get
			{
				return	m_Attributes["DataKey"].Value == null;
			}
		}
		
		public bool DataType
		{
			get
			{
				return	m_Attributes["DataType"].Value == null;
			}
		}
		
		public bool Originator
		{
			get
			{
				return	m_Attributes["Originator"].Value == null;
			}
		}
		
		public bool Request_Machine
		{
			get
			{
				return	m_Attributes["Request_Machine"].Value == null;
			}
		}
		
		public bool Requested_Date
		{
			get
			{
				return	m_Attributes["Requested_Date"].Value == null;
			}
		}
		
		/// <summary>
		/// A stored count of 0 is not null, so this returns false for it; it returns true only when
		/// no value is held.
		/// </summary>
		public bool Resubmit_Count
		{
			get
			{
				return	m_Attributes["Resubmit_Count"].Value == null;
			}
		}
		
		public bool Send_Machine
		{
			get
			{
				return	m_Attributes["Send_Machine"].Value == null;
			}
		}
		
		public bool Sender_Assessment_FK
		{
			get
			{
				return	m_Attributes["Sender_Assessment_FK"].Value == null;
			}
		}
		
		public bool Sender_Session_FK
		{
			get
			{
				return	m_Attributes["Sender_Session_FK"].Value == null;
			}
		}
		
		public bool SendStatus
		{
			get
			{
				return	m_Attributes["SendStatus"].Value == null;
			}
		}
		
		public bool Started_Date
		{
			get
			{
				return	m_Attributes["Started_Date"].Value == null;
			}
		}
	}
}
