/*
 * Holds one MasterList_TerminalId record as an object of private fields, each exposed through a
 * matching property. The copying constructor takes OBID as it is and takes each other column only
 * when the record's IsNull flag for it is clear. CopyBack writes every field back with no null
 * checks, and it writes the identifier through the record's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MasterList_TerminalIdDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MasterList_TerminalId data object.
	/// </remarks>
	[Serializable]
	public class MasterList_TerminalIdDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		/// <summary>
		/// A null copyFrom throws NullReferenceException on the OBID read, before any field is set.
		/// </summary>
		public MasterList_TerminalIdDataObject(MasterList_TerminalId copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AudamailName) m_AudamailName = copyFrom.PelrilorName;
			// A null DateAdded leaves m_DateAdded at DateTime.MinValue, and a null
			// IsZendarexMailAddress leaves false. CopyBack then writes those defaults, not nulls.
			if (!copyFrom.IsNull.DateAdded) m_DateAdded = copyFrom.DateAdded;
			if (!copyFrom.IsNull.HexId) m_HexId = copyFrom.HexId;
			if (!copyFrom.IsNull.IsZendarexMailAddress) m_IsZendarexMailAddress = copyFrom.IsPelriLorAddress;
			if (!copyFrom.IsNull.TerminalId) m_TerminalId = copyFrom.TerminalId;
			// A null TerminalIdStatus leaves the enum's zero member in m_TerminalIdStatus.
			if (!copyFrom.IsNull.TerminalIdStatus) m_TerminalIdStatus = copyFrom.TerminalIdStatus;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and every other field at its type default. CopyBack on such an
		/// object writes those defaults over the target.
		/// </summary>
		public MasterList_TerminalIdDataObject()
		{
		}

		public void CopyBack(MasterList_TerminalId copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PelrilorName = m_AudamailName;
			copyTo.DateAdded = m_DateAdded;
			copyTo.HexId = m_HexId;
			copyTo.IsPelriLorAddress = m_IsZendarexMailAddress;
			copyTo.TerminalId = m_TerminalId;
			copyTo.TerminalIdStatus = m_TerminalIdStatus;
		}
		#region Properties

		private string m_AudamailName;
		public string AudamailName
		{
			get {return m_AudamailName; }
			set
			{
				m_AudamailName = value;
			}
		}

		private DateTime m_DateAdded;
		public DateTime DateAdded
		{
			get {return m_DateAdded; }
			set
			{
				m_DateAdded = value;
			}
		}

		private string m_HexId;
		public string HexId
		{
			get {return m_HexId; }
			set
			{
				m_HexId = value;
			}
		}

		private bool m_IsZendarexMailAddress;
		public bool IsZendarexMailAddress
		{
			get {return m_IsZendarexMailAddress; }
			set
			{
				m_IsZendarexMailAddress = value;
			}
		}

		private string m_TerminalId;
		public string TerminalId
		{
			get {return m_TerminalId; }
			set
			{
				m_TerminalId = value;
			}
		}

		private TerminalIdStatusEnum m_TerminalIdStatus;
		public TerminalIdStatusEnum TerminalIdStatus
		{
			get {return m_TerminalIdStatus; }
			set
			{
				m_TerminalIdStatus = value;
			}
		}

		#endregion
	}
}
