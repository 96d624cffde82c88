/*
 * Moves assessment-queue, distribution-rule, parts and service-log records between persisted
 * entities and plain serializable objects. Each DataObject class holds ordinary fields. Its entity
 * constructor copies the key and then only those attributes that the entity's IsNull object
 * reports as set. CopyBack pushes every field back into an entity, and the key goes through
 * OID.OBID. The entity classes keep their values in the base class's Attributes collection, keyed
 * by name. Each entity constructor registers those names before it builds its IsNull helper over
 * the collection. Related entities are reached through Associated, under the same names as the
 * class-level AssociationAttribute declarations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    #region DataObject Classes

    /// <summary>
    /// Detached copy of a CentralQueue: the assessment and user keys, the processed flag and the
    /// creation date, moved to and from the entity by the copy constructor and CopyBack.
    /// </summary>
    [Serializable]
    public class CentralQueueDataObject
    {
		/// <summary>
		/// Starts as Guid.Empty, and only the entity constructor or the setter replaces it.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Reads the entity's OBID without a check, then reads each attribute only when IsNull says
		/// it is set. An attribute that is null leaves the field at its default (Guid.Empty,
		/// DateTime.MinValue, false). The guard matters because the entity getters unbox Attributes
		/// values, and unboxing null to Guid, DateTime or bool throws. A null copyFrom throws at
		/// the first line.
		/// </summary>
		public CentralQueueDataObject(CentralQueue copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Assessment_FK) this.m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.User_FK) this.m_User_FK = copyFrom.User_FK;
			if (!copyFrom.IsNull.Processed) this.m_Processed = copyFrom.Processed;
			if (!copyFrom.IsNull.CreatedDate) this.m_CreatedDate = copyFrom.CreatedDate;
		}

		/// <summary>
		/// Produces an object with every field at its type default and OBID equal to Guid.Empty.
		/// </summary>
		public CentralQueueDataObject()
		{}

		/// <summary>
		/// Writes every field into copyTo with no null checks, and writes the key through
		/// copyTo.OID.OBID rather than OBID. A value that was null in the source therefore comes
		/// back as a default. For example, an unset CreatedDate is written as DateTime.MinValue
		/// instead of staying null.
		/// </summary>
		public void CopyBack(CentralQueue copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Assessment_FK = this.m_Assessment_FK;
			copyTo.User_FK = this.m_User_FK;
			copyTo.Processed = this.m_Processed;
			copyTo.CreatedDate = this.m_CreatedDate;
		}
		private Guid m_Assessment_FK;
		public Guid Assessment_FK
		{
			get { return this.m_Assessment_FK; }
			set { this.m_Assessment_FK = value; }
		}
		private DateTime m_CreatedDate;
		public DateTime CreatedDate
		{
			get { return this.m_CreatedDate; }
			set { this.m_CreatedDate = value; }
		}
		/// <summary>
		/// Defaults to false, which is also what CopyBack writes when the source Processed
		/// attribute was null, so the two cases look the same after a round trip.
		/// </summary>
		private bool m_Processed;
		public bool Processed
		{
			get { return this.m_Processed; }
			set { this.m_Processed = value; }
		}
		private Guid m_User_FK;
		public Guid User_FK
		{
			get { return this.m_User_FK; }
			set { this.m_User_FK = value; }
		}
	}
	/// <summary>
	/// Detached copy of the eight scalar attributes of a DistributionRule. CopyBack never assigns
	/// the DistRuleTypeGrp property or touches DistRuleParam children, so those stay as they are on
	/// the entity.
	/// </summary>
	[Serializable]
	public class DistributionRuleDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Has one IsNull check per attribute registered in DistributionRule.InitialiseAttributes.
		/// Adding an attribute there means adding a check here and a line in CopyBack.
		/// </summary>
		public DistributionRuleDataObject(DistributionRule copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Mediator_FK) this.m_Mediator_FK = copyFrom.Mediator_FK;
			if (!copyFrom.IsNull.AeeRuleGroup_FK) this.m_AeeRuleGroup_FK = copyFrom.AeeRuleGroup_FK;
			if (!copyFrom.IsNull.User_FK) this.m_User_FK = copyFrom.User_FK;
			if (!copyFrom.IsNull.StartDate) this.m_StartDate = copyFrom.StartDate;
			if (!copyFrom.IsNull.CreatedDate) this.m_CreatedDate = copyFrom.CreatedDate;
			if (!copyFrom.IsNull.Active) this.m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.LastUpdated) this.m_LastUpdated = copyFrom.LastUpdated;
			if (!copyFrom.IsNull.Sequence) this.m_Sequence = copyFrom.Sequence;
		}

		public DistributionRuleDataObject()
		{}

		/// <summary>
		/// Writes all eight fields back, so Active false and Sequence 0 are written whether they
		/// came from the entity or were left at their defaults.
		/// </summary>
		public void CopyBack(DistributionRule copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Mediator_FK = this.m_Mediator_FK;
			copyTo.AeeRuleGroup_FK = this.m_AeeRuleGroup_FK;
			copyTo.User_FK = this.m_User_FK;
			copyTo.StartDate = this.m_StartDate;
			copyTo.CreatedDate = this.m_CreatedDate;
			copyTo.Active = this.m_Active;
			copyTo.LastUpdated = this.m_LastUpdated;
			copyTo.Sequence = this.m_Sequence;
		}
		private Guid m_Mediator_FK;
		public Guid Mediator_FK
		{
			get { return this.m_Mediator_FK; }
			set { this.m_Mediator_FK = value; }
		}
		private Guid m_AeeRuleGroup_FK;
		public Guid AeeRuleGroup_FK
		{
			get { return this.m_AeeRuleGroup_FK; }
			set { this.m_AeeRuleGroup_FK = value; }
		}
		private Guid m_User_FK;
		public Guid User_FK
		{
			get { return this.m_User_FK; }
			set { this.m_User_FK = value; }
		}
		private DateTime m_StartDate;
		public DateTime StartDate
		{
			get { return this.m_StartDate; }
			set { this.m_StartDate = value; }
		}
		private DateTime m_CreatedDate;
		public DateTime CreatedDate
		{
			get { return this.m_CreatedDate; }
			set { this.m_CreatedDate = value; }
		}
		private bool m_Active;
		public bool Active
		{
			get { return this.m_Active; }
			set { this.m_Active = value; }
		}
		private DateTime m_LastUpdated;
		public DateTime LastUpdated
		{
			get { return this.m_LastUpdated; }
			set { this.m_LastUpdated = value; }
		}
		/// <summary>
		/// Plain int copy, which stays 0 when the entity's Sequence is null.
		/// </summary>
		private int m_Sequence;
		public int Sequence
		{
			get { return this.m_Sequence; }
			set { this.m_Sequence = value; }
		}
	}
	/// <summary>
	/// Carries only the key and ExpressionParameter of a DistRuleParam. The DistRuleType and
	/// DistributionRule links of that entity are not copied.
	/// </summary>
	[Serializable]
	public class DistRuleParamDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public DistRuleParamDataObject(DistRuleParam copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			// String attribute: when IsNull reports it null the field stays null, and CopyBack
			// then writes null back.
			if (!copyFrom.IsNull.ExpressionParameter) this.m_ExpressionParameter = copyFrom.ExpressionParameter;
		}

		public DistRuleParamDataObject()
		{}

		public void CopyBack(DistRuleParam copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.ExpressionParameter = this.m_ExpressionParameter;
		}
		private string m_ExpressionParameter;
		public string ExpressionParameter
		{
			get { return this.m_ExpressionParameter; }
			set { this.m_ExpressionParameter = value; }
		}
	}
	/// <summary>
	/// Copies the Code and Description strings of a DistRuleType together with its key. Both
	/// strings stay null when the entity reports them null.
	/// </summary>
	[Serializable]
	public class DistRuleTypeDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public DistRuleTypeDataObject(DistRuleType copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Code) this.m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
		}

		public DistRuleTypeDataObject()
		{}

		/// <summary>
		/// Writes OBID, Code and Description. Null strings pass through as null.
		/// </summary>
		public void CopyBack(DistRuleType copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Code = this.m_Code;
			copyTo.Description = this.m_Description;
		}
		private string m_Code;
		public string Code
		{
			get { return this.m_Code; }
			set { this.m_Code = value; }
		}
		private string m_Description;
		public string Description
		{
			get { return this.m_Description; }
			set { this.m_Description = value; }
		}
	}
	/// <summary>
	/// Holds only the key. The constructor and CopyBack move nothing but OBID between the entity
	/// and the caller.
	/// </summary>
	[Serializable]
	public class DistRuleTypeGrpDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public DistRuleTypeGrpDataObject(DistRuleTypeGrp copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

		}

		public DistRuleTypeGrpDataObject()
		{}

		public void CopyBack(DistRuleTypeGrp copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
		}
	}
	/// <summary>
	/// Copies the assessment, mediator and user keys and the creation and last-update times of a
	/// MED_Distribution. Any key that is null on the entity becomes Guid.Empty here.
	/// </summary>
	[Serializable]
	public class MED_DistributionDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public MED_DistributionDataObject(MED_Distribution copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Assessment_FK) this.m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.Mediator_FK) this.m_Mediator_FK = copyFrom.Mediator_FK;
			if (!copyFrom.IsNull.User_FK) this.m_User_FK = copyFrom.User_FK;
			if (!copyFrom.IsNull.CreationDate) this.m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.LastUpdate) this.m_LastUpdate = copyFrom.LastUpdate;
		}

		public MED_DistributionDataObject()
		{}

		/// <summary>
		/// Writes the three keys and two dates back unconditionally, so a defaulted key arrives on
		/// the entity as Guid.Empty.
		/// </summary>
		public void CopyBack(MED_Distribution copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Assessment_FK = this.m_Assessment_FK;
			copyTo.Mediator_FK = this.m_Mediator_FK;
			copyTo.User_FK = this.m_User_FK;
			copyTo.CreationDate = this.m_CreationDate;
			copyTo.LastUpdate = this.m_LastUpdate;
		}
		private Guid m_Assessment_FK;
		public Guid Assessment_FK
		{
			get { return this.m_Assessment_FK; }
			set { this.m_Assessment_FK = value; }
		}
		private Guid m_Mediator_FK;
		public Guid Mediator_FK
		{
			get { return this.m_Mediator_FK; }
			set { this.m_Mediator_FK = value; }
		}
		private Guid m_User_FK;
		public Guid User_FK
		{
			get { return this.m_User_FK; }
			set { this.m_User_FK = value; }
		}
		private DateTime m_CreationDate;
		public DateTime CreationDate
		{
			get { return this.m_CreationDate; }
			set { this.m_CreationDate = value; }
		}
		private DateTime m_LastUpdate;
		public DateTime LastUpdate
		{
			get { return this.m_LastUpdate; }
			set { this.m_LastUpdate = value; }
		}
	}
	/// <summary>
	/// Copies the IdStatus, the LastUpdate time and the InpartGuideNumber and WAN strings of a
	/// MED_Parts.
	/// </summary>
	[Serializable]
	public class MED_PartsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public MED_PartsDataObject(MED_Parts copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.IdStatus) this.m_IdStatus = copyFrom.IdStatus;
			if (!copyFrom.IsNull.LastUpdate) this.m_LastUpdate = copyFrom.LastUpdate;
			if (!copyFrom.IsNull.InpartGuideNumber) this.m_InpartGuideNumber = copyFrom.InpartGuideNumber;
			if (!copyFrom.IsNull.WAN) this.m_WAN = copyFrom.WAN;
		}

		public MED_PartsDataObject()
		{}

		public void CopyBack(MED_Parts copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.IdStatus = this.m_IdStatus;
			copyTo.LastUpdate = this.m_LastUpdate;
			copyTo.InpartGuideNumber = this.m_InpartGuideNumber;
			copyTo.WAN = this.m_WAN;
		}
		/// <summary>
		/// Plain int status, which is 0 when the entity's IdStatus is null.
		/// </summary>
		private int m_IdStatus;
		public int IdStatus
		{
			get { return this.m_IdStatus; }
			set { this.m_IdStatus = value; }
		}
		private DateTime m_LastUpdate;
		public DateTime LastUpdate
		{
			get { return this.m_LastUpdate; }
			set { this.m_LastUpdate = value; }
		}
		private string m_InpartGuideNumber;
		public string InpartGuideNumber
		{
			get { return this.m_InpartGuideNumber; }
			set { this.m_InpartGuideNumber = value; }
		}
		private string m_WAN;
		public string WAN
		{
			get { return this.m_WAN; }
			set { this.m_WAN = value; }
		}
	}
	/// <summary>
	/// Copies the Description and Signature strings of a Service along with its key.
	/// </summary>
	[Serializable]
	public class ServiceDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceDataObject(Service copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Signature) this.m_Signature = copyFrom.Signature;
		}

		public ServiceDataObject()
		{}

		public void CopyBack(Service copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Description = this.m_Description;
			copyTo.Signature = this.m_Signature;
		}
		private string m_Description;
		public string Description
		{
			get { return this.m_Description; }
			set { this.m_Description = value; }
		}
		private string m_Signature;
		public string Signature
		{
			get { return this.m_Signature; }
			set { this.m_Signature = value; }
		}
	}
	/// <summary>
	/// Carries the file bytes and creation date of a ServiceLgItFil.
	/// </summary>
	[Serializable]
	public class ServiceLgItFilDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceLgItFilDataObject(ServiceLgItFil copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			// A null FileContent attribute leaves the field null, so callers that read FileContent
			// must allow for null.
			if (!copyFrom.IsNull.FileContent) this.m_FileContent = copyFrom.FileContent;
			if (!copyFrom.IsNull.CreateDate) this.m_CreateDate = copyFrom.CreateDate;
		}

		public ServiceLgItFilDataObject()
		{}

		public void CopyBack(ServiceLgItFil copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.FileContent = this.m_FileContent;
			copyTo.CreateDate = this.m_CreateDate;
		}
		private byte[] m_FileContent;
		public byte[] FileContent
		{
			get { return this.m_FileContent; }
			set { this.m_FileContent = value; }
		}
		private DateTime m_CreateDate;
		public DateTime CreateDate
		{
			get { return this.m_CreateDate; }
			set { this.m_CreateDate = value; }
		}
	}
	/// <summary>
	/// Copies the request details of a ServiceLog: the creation time, IP and Port as strings,
	/// SessionID and User_FK as Guids, and UserAgent.
	/// </summary>
	[Serializable]
	public class ServiceLogDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceLogDataObject(ServiceLog copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CreateDate) this.m_CreateDate = copyFrom.CreateDate;
			if (!copyFrom.IsNull.IP) this.m_IP = copyFrom.IP;
			if (!copyFrom.IsNull.Port) this.m_Port = copyFrom.Port;
			if (!copyFrom.IsNull.SessionID) this.m_SessionID = copyFrom.SessionID;
			if (!copyFrom.IsNull.UserAgent) this.m_UserAgent = copyFrom.UserAgent;
			if (!copyFrom.IsNull.User_FK) this.m_User_FK = copyFrom.User_FK;
		}

		public ServiceLogDataObject()
		{}

		public void CopyBack(ServiceLog copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.CreateDate = this.m_CreateDate;
			copyTo.IP = this.m_IP;
			copyTo.Port = this.m_Port;
			copyTo.SessionID = this.m_SessionID;
			copyTo.UserAgent = this.m_UserAgent;
			copyTo.User_FK = this.m_User_FK;
		}
		private DateTime m_CreateDate;
		public DateTime CreateDate
		{
			get { return this.m_CreateDate; }
			set { this.m_CreateDate = value; }
		}
		private string m_IP;
		public string IP
		{
			get { return this.m_IP; }
			set { this.m_IP = value; }
		}
		/// <summary>
		/// Held as a string. The assignments in the constructor and CopyBack do no conversion.
		/// </summary>
		private string m_Port;
		public string Port
		{
			get { return this.m_Port; }
			set { this.m_Port = value; }
		}
		/// <summary>
		/// A null SessionID on the entity leaves Guid.Empty here, and CopyBack writes that value
		/// back.
		/// </summary>
		private Guid m_SessionID;
		public Guid SessionID
		{
			get { return this.m_SessionID; }
			set { this.m_SessionID = value; }
		}
		private string m_UserAgent;
		public string UserAgent
		{
			get { return this.m_UserAgent; }
			set { this.m_UserAgent = value; }
		}
		private Guid m_User_FK;
		public Guid User_FK
		{
			get { return this.m_User_FK; }
			set { this.m_User_FK = value; }
		}
	}
	/// <summary>
	/// Copies the creation time, the General flag and the Message and Parameter strings of a
	/// ServiceLogItem.
	/// </summary>
	[Serializable]
	public class ServiceLogItemDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceLogItemDataObject(ServiceLogItem copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CreateDate) this.m_CreateDate = copyFrom.CreateDate;
			if (!copyFrom.IsNull.General) this.m_General = copyFrom.General;
			if (!copyFrom.IsNull.Message) this.m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.Parameter) this.m_Parameter = copyFrom.Parameter;
		}

		public ServiceLogItemDataObject()
		{}

		public void CopyBack(ServiceLogItem copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.CreateDate = this.m_CreateDate;
			copyTo.General = this.m_General;
			copyTo.Message = this.m_Message;
			copyTo.Parameter = this.m_Parameter;
		}
		private DateTime m_CreateDate;
		public DateTime CreateDate
		{
			get { return this.m_CreateDate; }
			set { this.m_CreateDate = value; }
		}
		/// <summary>
		/// Defaults to false when the entity's General attribute is null.
		/// </summary>
		private bool m_General;
		public bool General
		{
			get { return this.m_General; }
			set { this.m_General = value; }
		}
		private string m_Message;
		public string Message
		{
			get { return this.m_Message; }
			set { this.m_Message = value; }
		}
		private string m_Parameter;
		public string Parameter
		{
			get { return this.m_Parameter; }
			set { this.m_Parameter = value; }
		}
	}
	/// <summary>
	/// Copies the assessment number, claim number, WAN and Assessment_FK of a ServiceLogPar. The
	/// two numbers are strings, while Assessment_FK is a Guid key.
	/// </summary>
	[Serializable]
	public class ServiceLogParDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceLogParDataObject(ServiceLogPar copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AssessmentNumber) this.m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimNumber) this.m_ClaimNumber = copyFrom.ClaimNumber;
			if (!copyFrom.IsNull.WAN) this.m_WAN = copyFrom.WAN;
			if (!copyFrom.IsNull.Assessment_FK) this.m_Assessment_FK = copyFrom.Assessment_FK;
		}

		public ServiceLogParDataObject()
		{}

		/// <summary>
		/// Writes the three strings and the Guid key back unconditionally, like the other CopyBack
		/// methods.
		/// </summary>
		public void CopyBack(ServiceLogPar copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.AssessmentNumber = this.m_AssessmentNumber;
			copyTo.ClaimNumber = this.m_ClaimNumber;
			copyTo.WAN = this.m_WAN;
			copyTo.Assessment_FK = this.m_Assessment_FK;
		}
		private Guid m_Assessment_FK;
		public Guid Assessment_FK
		{
			get { return this.m_Assessment_FK; }
			set { this.m_Assessment_FK = value; }
		}
		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get { return this.m_AssessmentNumber; }
			set { this.m_AssessmentNumber = value; }
		}
		private string m_ClaimNumber;
		public string ClaimNumber
		{
			get { return this.m_ClaimNumber; }
			set { this.m_ClaimNumber = value; }
		}
		private string m_WAN;
		public string WAN
		{
			get { return this.m_WAN; }
			set { this.m_WAN = value; }
		}
	}
	/// <summary>
	/// Copies the Description and integer Id of a ServiceLogStatus. The int Id is a separate value
	/// from the Guid OBID and defaults to 0 when the entity's Id is null.
	/// </summary>
	[Serializable]
	public class ServiceLogStatusDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceLogStatusDataObject(ServiceLogStatus copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Id) this.m_Id = copyFrom.Id;
		}

		public ServiceLogStatusDataObject()
		{}

		public void CopyBack(ServiceLogStatus copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Description = this.m_Description;
			copyTo.Id = this.m_Id;
		}
		private string m_Description;
		public string Description
		{
			get { return this.m_Description; }
			set { this.m_Description = value; }
		}
		private int m_Id;
		public int Id
		{
			get { return this.m_Id; }
			set { this.m_Id = value; }
		}
	}
	/// <summary>
	/// Same shape as ServiceLogStatusDataObject: an int ID and a Description next to the Guid OBID
	/// key.
	/// </summary>
	[Serializable]
	public class ServiceTypeDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		public ServiceTypeDataObject(ServiceType copyFrom)
		{
		    this.m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ID) this.m_ID = copyFrom.ID;
			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
		}

		public ServiceTypeDataObject()
		{}

		public void CopyBack(ServiceType copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.ID = this.m_ID;
			copyTo.Description = this.m_Description;
		}
		private int m_ID;
		public int ID
		{
			get { return this.m_ID; }
			set { this.m_ID = value; }
		}
		private string m_Description;
		public string Description
		{
			get { return this.m_Description; }
			set { this.m_Description = value; }
		}
	}
    #endregion DataObject Classes

    #region Entity Classes

    #region CentralQueue Entity

    /// <summary>
    /// Provides an Entity class definition for the CENQUE table of the AXCENTRAL_NET database.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CENQUE", "AXCENTRAL_NET")]
    public class CentralQueue : DocumentEntity
    {
        //private variables
        private CentralQueueIsNull m_IsNull;

        /// <summary>
        /// Provides access to the null status of all the attributes.
        /// </summary>
        public CentralQueueIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Provides a strong-typed attribute collection for the AttributeCollections base class.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Each call registers one attribute by name, second argument and .NET type. The names
            // must match both the Attribute constants and the literal strings the properties below
            // use to index Attributes. The second argument is 0 for all four.
            AddAttributeInfo("Assessment_FK", 0, typeof(Guid));
            AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            AddAttributeInfo("Processed", 0, typeof(bool));
            AddAttributeInfo("User_FK", 0, typeof(Guid));
        }
		#region Constructors

        /// <summary>
        /// Order matters: the attributes are registered first, so the collection handed to
        /// CentralQueueIsNull already holds all four entries.
        /// </summary>
        public CentralQueue()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new CentralQueueIsNull(Attributes);
        }

		#endregion
        /// <summary>
        /// Name constants for the four attributes. The property bodies use literal strings rather
        /// than these constants, so a rename must change the constant, the property body and the
        /// InitialiseAttributes call.
        /// </summary>
        public static class Attribute
        {
            public const string Assessment_FK = "Assessment_FK";
			public const string CreatedDate = "CreatedDate";
			public const string Processed = "Processed";
			public const string User_FK = "User_FK";
        }
        #region Attributes

		/// <summary>
		/// Unboxes the stored value. If the attribute's Value is null the cast to Guid throws, so
		/// check IsNull.Assessment_FK first, as the data object constructor does.
		/// </summary>
		public Guid Assessment_FK
		{
			get { return (Guid)Attributes["Assessment_FK"].Value; }
			set { Attributes["Assessment_FK"].Value = value; }
		}
		public DateTime CreatedDate
		{
			get { return (DateTime)Attributes["CreatedDate"].Value; }
			set { Attributes["CreatedDate"].Value = value; }
		}
		/// <summary>
		/// Same unboxing as the other getters, so a null Value throws rather than yielding false.
		/// </summary>
		public bool Processed
		{
			get { return (bool)Attributes["Processed"].Value; }
			set { Attributes["Processed"].Value = value; }
		}
		public Guid User_FK
		{
			get { return (Guid)Attributes["User_FK"].Value; }
			set { Attributes["User_FK"].Value = value; }
		}
        #endregion
    }
    #endregion

    #region DistributionRule Entity

    /// <summary>
    /// Provides an Entity class definition for the DSTRUL table of the AXCENTRAL_NET database.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "DSTRUL", "AXCENTRAL_NET")]
    [AssociationAttribute("DistributionRule", "DistRuleParam", 0, AggregationType.composition, false)]
    [AssociationAttribute("DistRuleTypeGrp", "DistRuleTypeGrp", 1, AggregationType.composition, true)]
    public class DistributionRule : DocumentEntity
    {
        //private variables
        private DistributionRuleIsNull m_IsNull;

        /// <summary>
        /// Provides access to the null status of all the attributes.
        /// </summary>
        public DistributionRuleIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Provides a strong-typed attribute collection for the AttributeCollections base class.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Registers the eight attributes in alphabetical order, each with 0 as the second
            // argument. These are the same eight names that DistributionRuleDataObject copies.
            AddAttributeInfo("Active", 0, typeof(bool));
            AddAttributeInfo("AeeRuleGroup_FK", 0, typeof(Guid));
            AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            AddAttributeInfo("LastUpdated", 0, typeof(DateTime));
            AddAttributeInfo("Mediator_FK", 0, typeof(Guid));
            AddAttributeInfo("Sequence", 0, typeof(int));
            AddAttributeInfo("StartDate", 0, typeof(DateTime));
            AddAttributeInfo("User_FK", 0, typeof(Guid));
        }

        #region Constructors

        /// <summary>
        /// Attributes are registered before DistributionRuleIsNull receives the collection, the
        /// same order as in CentralQueue.
        /// </summary>
        public DistributionRule()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new DistributionRuleIsNull(Attributes);
        }

        #endregion 

        #region Associations

        /// <summary>
        /// Holds only the DistRuleTypeGrp name. It matches the key the property below uses and the
        /// second AssociationAttribute on the class.
        /// </summary>
        public static class Association
        {
            public const string DistRuleTypeGrp = "DistRuleTypeGrp";
        }

		/// <summary>
		/// The getter casts the Associated entry's AsObject to DistRuleTypeGrp. The setter does not
		/// assign AsObject; it passes the value to AsList.Replace.
		/// </summary>
		public DistRuleTypeGrp DistRuleTypeGrp
		{
			get { return (DistRuleTypeGrp)Associated["DistRuleTypeGrp"].AsObject; }
			set { Associated["DistRuleTypeGrp"].AsList.Replace(value); }
		}

		#endregion
		#region Attributes

        public static class Attribute
        {
			public const string Active = "Active";
			public const string AeeRuleGroup_FK = "AeeRuleGroup_FK";
			public const string CreatedDate = "CreatedDate";
			public const string LastUpdated = "LastUpdated";
			public const string Mediator_FK = "Mediator_FK";
			public const string Sequence = "Sequence";
			public const string StartDate = "StartDate";
			public const string User_FK = "User_FK";
        }
		public bool Active
		{
			get { return (bool)Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}
		public Guid AeeRuleGroup_FK
		{
			get { return (Guid)Attributes["AeeRuleGroup_FK"].Value; }
			set { Attributes["AeeRuleGroup_FK"].Value = value; }
		}
		public DateTime CreatedDate
		{
			get { return (DateTime)Attributes["CreatedDate"].Value; }
			set { Attributes["CreatedDate"].Value = value; }
		}
		public DateTime LastUpdated
		{
			get { return (DateTime)Attributes["LastUpdated"].Value; }
			set { Attributes["LastUpdated"].Value = value; }
		}
		public Guid Mediator_FK
		{
			get { return (Guid)Attributes["Mediator_FK"].Value; }
			set { Attributes["Mediator_FK"].Value = value; }
		}
		/// <summary>
		/// Unboxed straight to int, so a null Sequence throws here. DistributionRuleDataObject
		/// checks IsNull.Sequence before reading it.
		/// </summary>
		public int Sequence
		{
			get { return (int)Attributes["Sequence"].Value; }
			set { Attributes["Sequence"].Value = value; }
		}
		public DateTime StartDate
		{
			get { return (DateTime)Attributes["StartDate"].Value; }
			set { Attributes["StartDate"].Value = value; }
		}
		public Guid User_FK
		{
			get { return (Guid)Attributes["User_FK"].Value; }
			set { Attributes["User_FK"].Value = value; }
		}
        #endregion
    }
    #endregion

    #region DistRuleParam Entity

    /// <summary>
    /// Provides an Entity class definition for the DSTRPR table of the AXCENTRAL_NET database.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "DSTRPR", "AXCENTRAL_NET")]
    [AssociationAttribute("DistRuleType", "DistRuleType", 1, AggregationType.composition, true)]
    [AssociationAttribute("DistributionRule", "DistributionRule", 1, AggregationType.composition, true)]
    public class DistRuleParam : DocumentEntity
    {
        //private variables
        private DistRuleParamIsNull m_IsNull;

        /// <summary>
        /// Provides access to the null status of all the attributes.
        /// </summary>
        public DistRuleParamIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Provides a strong-typed attribute collection for the AttributeCollections base class.
        /// </summary>
        private void InitialiseAttributes()
        {
            // The only attribute of this entity and the only one in this file registered with 80
            // rather than 0 as the second argument, alongside typeof(string).
            AddAttributeInfo("ExpressionParameter", 80, typeof(string));
        }

        #region Constructors

        /// <summary>
        /// Registers the single attribute before DistRuleParamIsNull is built over the collection.
        /// </summary>
        public DistRuleParam()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new DistRuleParamIsNull(Attributes);
        }

        #endregion 

        #region Associations

        /// <summary>
        /// Names both associations. The names match the AssociationAttribute declarations on the
        /// class and the keys the two properties use.
        /// </summary>
        public static class Association
        {
            public const string DistRuleType = "DistRuleType";
            public const string DistributionRule = "DistributionRule";
        }

		/// <summary>
		/// Both association properties read the related object through Associated[...].AsObject and
		/// write it through AsList.Replace. DistributionRule is the entity type declared above,
		/// whose own AssociationAttribute names DistRuleParam.
		/// </summary>
		public DistRuleType DistRuleType
		{
			get { return (DistRuleType)Associated["DistRuleType"].AsObject; }
			set { Associated["DistRuleType"].AsList.Replace(value); }
		}
		public DistributionRule DistributionRule
		{
			get { return (DistributionRule)Associated["DistributionRule"].AsObject; }
			set { Associated["DistributionRule"].AsList.Replace(value); }
		}

		#endregion
		#region Attributes

        public static class Attribute
        {
			public const string ExpressionParameter = "ExpressionParameter";
        }
		/// <summary>
		/// Uses as string instead of a cast, so a null or non-string Value yields null instead of
		/// throwing, unlike the value-type getters elsewhere.
		/// </summary>
		public string ExpressionParameter
		{
			get { return Attributes["ExpressionParameter"].Value as string; }
			set { Attributes["ExpressionParameter"].Value = value; }
		}
        #endregion
    }
    #endregion

    #endregion
}
