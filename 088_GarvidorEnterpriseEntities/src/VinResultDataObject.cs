/*
 * Records one VIN lookup: the VIN, the manufacturer, model, sub-model, options and version, the
 * match and result codes, the user code, the terminal id and the creation date. It copies to and
 * from a VinResult entity like the other data objects. It always reads OBID, reads each of the
 * thirteen other fields only when not null, and writes all of them back through CopyBack.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VinResultDataObject class *** DataObject for VinResult ***
	[Serializable]
	public class VinResultDataObject
	{
		/// <summary>
		/// A Guid, so a null on the entity leaves Guid.Empty here rather than a null reference.
		/// </summary>
		private Guid m_AeebusRole_FK;
		public Guid AeebusRole_FK 
		{ 
			get { return m_AeebusRole_FK; }
			set { m_AeebusRole_FK = value; }
		}
		private string m_AssessmentNumber;
		public string AssessmentNumber 
		{ 
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		}
		/// <summary>
		/// A null on the entity leaves DateTime.MinValue; this class never sets the date itself.
		/// </summary>
		private DateTime m_DateCreated;
		public DateTime DateCreated 
		{ 
			get { return m_DateCreated; }
			set { m_DateCreated = value; }
		}
		private string m_Manufacturer;
		public string Manufacturer 
		{ 
			get { return m_Manufacturer; }
			set { m_Manufacturer = value; }
		}
		/// <summary>
		/// MatchType and ResultCode are plain ints with no meaning assigned here; a null on the
		/// entity reads as 0, the same as a stored 0.
		/// </summary>
		private int m_MatchType;
		public int MatchType 
		{ 
			get { return m_MatchType; }
			set { m_MatchType = value; }
		}
		private string m_Model;
		public string Model 
		{ 
			get { return m_Model; }
			set { m_Model = value; }
		}
		private string m_ModelOptions;
		public string ModelOptions 
		{ 
			get { return m_ModelOptions; }
			set { m_ModelOptions = value; }
		}
		private int m_ResultCode;
		public int ResultCode 
		{ 
			get { return m_ResultCode; }
			set { m_ResultCode = value; }
		}
		private string m_SubModel;
		public string SubModel 
		{ 
			get { return m_SubModel; }
			set { m_SubModel = value; }
		}
		private string m_TerminalId;
		public string TerminalId 
		{ 
			get { return m_TerminalId; }
			set { m_TerminalId = value; }
		}
		private string m_UserCode;
		public string UserCode 
		{ 
			get { return m_UserCode; }
			set { m_UserCode = value; }
		}
		private string m_Version;
		public string Version 
		{ 
			get { return m_Version; }
			set { m_Version = value; }
		}
		/// <summary>
		/// Carried exactly as read, with no length or character check.
		/// </summary>
		private string m_VIN;
		public string VIN 
		{ 
			get { return m_VIN; }
			set { m_VIN = value; }
		}
		#region Primary Key

		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		/// <summary>
		/// Thirteen independent guarded copies follow the key, so a partial lookup row still builds
		/// an object with its present fields filled.
		/// </summary>
		public VinResultDataObject(VinResult copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeebusRole_FK) m_AeebusRole_FK = copyFrom.AeebusRole_FK;
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.MatchType) m_MatchType = copyFrom.MatchType;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.ModelOptions) m_ModelOptions = copyFrom.ModelOptions;
			if (!copyFrom.IsNull.ResultCode) m_ResultCode = copyFrom.ResultCode;
			if (!copyFrom.IsNull.SubModel) m_SubModel = copyFrom.SubModel;
			if (!copyFrom.IsNull.TerminalId) m_TerminalId = copyFrom.TerminalId;
			if (!copyFrom.IsNull.UserCode) m_UserCode = copyFrom.UserCode;
			if (!copyFrom.IsNull.Version) m_Version = copyFrom.Version;
			if (!copyFrom.IsNull.VIN) m_VIN = copyFrom.VIN;
		}
		public VinResultDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Writes the key through OID and then every field, so defaults from skipped nulls become
		/// stored values on the target.
		/// </summary>
		public void CopyBack(VinResult copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeebusRole_FK = m_AeebusRole_FK;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.MatchType = m_MatchType;
			copyTo.Model = m_Model;
			copyTo.ModelOptions = m_ModelOptions;
			copyTo.ResultCode = m_ResultCode;
			copyTo.SubModel = m_SubModel;
			copyTo.TerminalId = m_TerminalId;
			copyTo.UserCode = m_UserCode;
			copyTo.Version = m_Version;
			copyTo.VIN = m_VIN;
		}
	}
	#endregion VinResultDataObject class *** DataObject for VinResult ***
}
