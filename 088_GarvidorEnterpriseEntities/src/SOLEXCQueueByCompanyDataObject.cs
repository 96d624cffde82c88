/*
 * Moves a SOLEXCQueueByCompany entity's two Guid foreign keys and its Enabled flag into a
 * serializable object and back. The constructor reads each attribute only when its IsNull flag is
 * false. CopyBack writes all three attributes and the OBID to a target entity.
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
	public class SOLEXCQueueByCompanyDataObject
	{		
		#region Constructors
		public SOLEXCQueueByCompanyDataObject()
		{
		}
		/// <summary>
		/// A null Enabled in the source leaves m_Enabled false, and null foreign keys leave
		/// Guid.Empty.
		/// </summary>
		public SOLEXCQueueByCompanyDataObject(SOLEXCQueueByCompany copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.AeeBusRole_FK) this.m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;			
			if(!copyFrom.IsNull.AeeRuleGroup_FK) this.m_AeeRuleGroup_FK = copyFrom.AeeRuleGroup_FK;			
			if(!copyFrom.IsNull.Enabled) this.m_Enabled = copyFrom.Enabled;			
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
		private Guid m_AeeBusRole_FK;
		public Guid AeeBusRole_FK 
		{
			get { return m_AeeBusRole_FK; }
			set { m_AeeBusRole_FK = value; }
		}

		private Guid m_AeeRuleGroup_FK;
		public Guid AeeRuleGroup_FK 
		{
			get { return m_AeeRuleGroup_FK; }
			set { m_AeeRuleGroup_FK = value; }
		}

		/// <summary>
		/// A plain bool, so a flag that was never set and a disabled flag look the same here.
		/// </summary>
		private bool m_Enabled;
		public bool Enabled 
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(SOLEXCQueueByCompany copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// A foreign key the constructor skipped is written back as Guid.Empty.
			copyTo.AeeBusRole_FK = this.m_AeeBusRole_FK;			
			copyTo.AeeRuleGroup_FK = this.m_AeeRuleGroup_FK;			
			copyTo.Enabled = this.m_Enabled;			
		}
	}
}
