using System;
using Garvidor.Enterprise.Entities;
	
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// A data object class used to store an entries data values. This class can be extended to provide extra functionality.
	/// </summary>
	[Serializable]
	public class CompanyReportDataObject
	{
	

		#region System Members


		/// <summary>
		/// The member variable that stores the value for OBID which is accessed throug <see cref="OBID"/>			
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Property accesses member variable m_OBID
		/// </summary>
		public Guid OBID{
			get{ return m_OBID; }
			set{ m_OBID = value; }
		}
		#endregion


   
#region Custom Constructors
		
		/// <summary>
		/// Custom constructor that copies from the data object entity into this instance
		/// </summary>
		/// <param name="copyFrom">Data object entity being copied</param>
	    public CompanyReportDataObject(CompanyReport copyFrom) {
	    		m_OBID = copyFrom.OBID;
	    		

			if (!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;
	    		
	    }
#endregion

#region Custom Default Constructors
	    public CompanyReportDataObject() {
	    }
#endregion
		
		/// <summary>
		/// Copies the data that is stored in this data object back onto a data object entity.
		/// </summary>
		/// <param name="copyTo">Data object to copy this data object data back onto</param>
	    public void CopyBack(CompanyReport copyTo) {
	    	copyTo.OID.OBID = m_OBID;
		copyTo.Active = m_Active;
	    	
	    }
	    
		   /// <summary>
		   /// Member variable for mapping the Active web service field
		   /// </summary>
		   private bool m_Active; 

		   /// <summary>
		   /// Gets or sets the Active
		   /// </summary>
		   public bool Active{
		   		get{ return m_Active; }
		   		set{ m_Active = value; }
		   }
			

		
	}
}
