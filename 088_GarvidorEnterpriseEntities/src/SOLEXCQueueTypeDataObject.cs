/*
 * Copies a SOLEXCQueueType entity's Code and Description into a serializable object and back,
 * together with its OBID. In the constructor each string is read only when the entity does not
 * flag it null. CopyBack assigns both strings to the target every time.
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
	public class SOLEXCQueueTypeDataObject
	{		
		#region Constructors
		public SOLEXCQueueTypeDataObject()
		{
		}
		public SOLEXCQueueTypeDataObject(SOLEXCQueueType copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Code) this.m_Code = copyFrom.Code;			
			if(!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;			
		}
		#endregion 

		/// <summary>
		/// Guid.Empty by default; the copy constructor replaces it with the entity's OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		private string m_Code;
		public string Code 
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		private string m_Description;
		public string Description 
		{
			get { return m_Description; }
			set { m_Description = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(SOLEXCQueueType copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// A Description left null by the constructor is assigned to the target as null.
			copyTo.Code = this.m_Code;			
			copyTo.Description = this.m_Description;			
		}
	}
}
