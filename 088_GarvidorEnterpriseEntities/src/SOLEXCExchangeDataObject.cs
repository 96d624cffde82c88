/*
 * Carries the single Name attribute and the OBID of a SOLEXCExchange entity in a serializable
 * object. The constructor copies Name only when the entity does not flag it null. CopyBack always
 * assigns it, so a null name goes back as null.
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
	public class SOLEXCExchangeDataObject
	{		
		#region Constructors
		public SOLEXCExchangeDataObject()
		{
		}
		public SOLEXCExchangeDataObject(SOLEXCExchange copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Name) this.m_Name = copyFrom.Name;			
		}
		#endregion 

		/// <summary>
		/// Stays Guid.Empty when the object is built with the parameterless constructor and never
		/// set; CopyBack then writes Guid.Empty to the target's OID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		private string m_Name;
		public string Name 
		{
			get { return m_Name; }
			set { m_Name = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(SOLEXCExchange copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			copyTo.Name = this.m_Name;			
		}
	}
}
