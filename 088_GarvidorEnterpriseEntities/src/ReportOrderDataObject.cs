/*
 * Transfers a ReportOrder entity into a serializable object and back onto an entity: assessment
 * key, wan, report status, message and creation time. Reading respects each attribute's IsNull
 * flag. Writing in CopyBack does not, so missing values reach the target as their type defaults.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	using Garvidor.Common.BaseContracts;
	using Garvidor.Common.BaseExceptions;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseValidation;
	using Garvidor.Enterprise.Resources;
	
	[SerializableAttribute()]
	public class ReportOrderDataObject
	{		
		#region Constructors
		public ReportOrderDataObject()
		{
		}
		/// <summary>
		/// A null Created leaves m_Created at DateTime.MinValue, a null Message leaves m_Message
		/// null, and a null ReportStatus leaves the enum's default, numeric 0.
		/// </summary>
		public ReportOrderDataObject(ReportOrder copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Assessment_FK) this.m_Assessment_FK = copyFrom.Assessment_FK;			
			if(!copyFrom.IsNull.Wan) this.m_Wan = copyFrom.Wan;			
			if(!copyFrom.IsNull.ReportStatus) this.m_ReportStatus = copyFrom.ReportStatus;			
			if(!copyFrom.IsNull.Message) this.m_Message = copyFrom.Message;			
			if(!copyFrom.IsNull.Created) this.m_Created = copyFrom.Created;			
		}
		#endregion 

		/// <summary>
		/// Read from the entity's OBID but written back through its OID object in CopyBack.
		/// </summary>
		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		private Guid m_Assessment_FK;
		public Guid Assessment_FK 
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}

		private DateTime m_Created;
		public DateTime Created 
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		private string m_Message;
		public string Message 
		{
			get { return m_Message; }
			set { m_Message = value; }
		}

		/// <summary>
		/// The ReportStatusEnum value is kept as received; this class does no translation or
		/// validation of it.
		/// </summary>
		private ReportStatusEnum m_ReportStatus;
		public ReportStatusEnum ReportStatus 
		{
			get { return m_ReportStatus; }
			set { m_ReportStatus = value; }
		}

		private string m_Wan;
		public string Wan 
		{
			get { return m_Wan; }
			set { m_Wan = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(ReportOrder copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// All five attributes are overwritten on the target, including those this object never
			// received from a source.
			copyTo.Assessment_FK = this.m_Assessment_FK;			
			copyTo.Wan = this.m_Wan;			
			copyTo.ReportStatus = this.m_ReportStatus;			
			copyTo.Message = this.m_Message;			
			copyTo.Created = this.m_Created;			
		}
	}
}
