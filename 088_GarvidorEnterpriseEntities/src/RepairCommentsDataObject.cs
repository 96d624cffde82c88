/*
 * Copies the two comment strings of a RepairComments entity into a serializable object and back,
 * along with the entity's OBID. The constructor reads a comment only when its IsNull flag is
 * false. CopyBack writes both comments, so one that was null in the source is written back as
 * null.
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
	public class RepairCommentsDataObject
	{		
		#region Constructors
		public RepairCommentsDataObject()
		{
		}
		/// <summary>
		/// The cast to Entity reads the base-class OBID. A null copyFrom throws
		/// NullReferenceException here, before any attribute is read.
		/// </summary>
		public RepairCommentsDataObject(RepairComments copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.PartComment) this.m_PartComment = copyFrom.PartComment;			
			if(!copyFrom.IsNull.RepairComment) this.m_RepairComment = copyFrom.RepairComment;			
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
		private string m_PartComment;
		public string PartComment 
		{
			get { return m_PartComment; }
			set { m_PartComment = value; }
		}

		private string m_RepairComment;
		public string RepairComment 
		{
			get { return m_RepairComment; }
			set { m_RepairComment = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(RepairComments copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// Both strings are assigned without checks; an empty string passes through unchanged.
			copyTo.PartComment = this.m_PartComment;			
			copyTo.RepairComment = this.m_RepairComment;			
		}
	}
}
