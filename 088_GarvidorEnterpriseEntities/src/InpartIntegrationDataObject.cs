/*
 * Moves an InpartIntegration entity's data into a serializable object and back: branch, wan, two
 * dates, an AsyncProcStateEnum status and two Guid foreign keys. The constructor copies only the
 * attributes whose IsNull flag is false and leaves the rest at their defaults. CopyBack assigns
 * all seven attributes and the identifier onto a given entity.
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
	public class InpartIntegrationDataObject
	{		
		#region Constructors
		public InpartIntegrationDataObject()
		{
		}
		/// <summary>
		/// For example, a source with a null Modified date leaves m_Modified at DateTime.MinValue,
		/// and a null ValidPart_FK leaves it at Guid.Empty.
		/// </summary>
		public InpartIntegrationDataObject(InpartIntegration copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.BranchId) this.m_BranchId = copyFrom.BranchId;			
			if(!copyFrom.IsNull.Wan) this.m_Wan = copyFrom.Wan;			
			if(!copyFrom.IsNull.CreatedDate) this.m_CreatedDate = copyFrom.CreatedDate;			
			if(!copyFrom.IsNull.Modified) this.m_Modified = copyFrom.Modified;			
			if(!copyFrom.IsNull.Status) this.m_Status = copyFrom.Status;			
			if(!copyFrom.IsNull.ValidPart_FK) this.m_ValidPart_FK = copyFrom.ValidPart_FK;			
			if(!copyFrom.IsNull.Assessment_FK) this.m_Assessment_FK = copyFrom.Assessment_FK;			
		}
		#endregion 

		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		/// <summary>
		/// Guid foreign key; it is Guid.Empty when the source attribute was null or was never set.
		/// </summary>
		private Guid m_Assessment_FK;
		public Guid Assessment_FK 
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}

		private int m_BranchId;
		public int BranchId 
		{
			get { return m_BranchId; }
			set { m_BranchId = value; }
		}

		/// <summary>
		/// DateTime is a value type, so an unset date here is DateTime.MinValue rather than null.
		/// </summary>
		private DateTime m_CreatedDate;
		public DateTime CreatedDate 
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		private DateTime m_Modified;
		public DateTime Modified 
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		/// <summary>
		/// Holds the enum's default, numeric 0, when the source status is null.
		/// </summary>
		private AsyncProcStateEnum m_Status;
		public AsyncProcStateEnum Status 
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		private Guid m_ValidPart_FK;
		public Guid ValidPart_FK 
		{
			get { return m_ValidPart_FK; }
			set { m_ValidPart_FK = value; }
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
		public void CopyBack(InpartIntegration copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// Every attribute is assigned, so defaults from skipped source attributes overwrite
			// whatever the target held before.
			copyTo.BranchId = this.m_BranchId;			
			copyTo.Wan = this.m_Wan;			
			copyTo.CreatedDate = this.m_CreatedDate;			
			copyTo.Modified = this.m_Modified;			
			copyTo.Status = this.m_Status;			
			copyTo.ValidPart_FK = this.m_ValidPart_FK;			
			copyTo.Assessment_FK = this.m_Assessment_FK;			
		}
	}
}
