using System;
using Garvidor.Enterprise.Entities;
	
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// A data object class used to store an entries data values. This class can be extended to provide extra functionality.
	/// </summary>
	[Serializable]
	public class CompanyTerminalDataObject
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
	    public CompanyTerminalDataObject(CompanyTerminal copyFrom) {
	    		m_OBID = copyFrom.OBID;
	    		

			if (!copyFrom.IsNull.Company_Name)
				m_Company_Name = copyFrom.Company_Name;

			if (!copyFrom.IsNull.TerminalID)
				m_TerminalID = copyFrom.TerminalID;
	    		
	    }
#endregion

#region Custom Default Constructors
	    public CompanyTerminalDataObject() {
	    }
#endregion
		
		/// <summary>
		/// Copies the data that is stored in this data object back onto a data object entity.
		/// </summary>
		/// <param name="copyTo">Data object to copy this data object data back onto</param>
	    public void CopyBack(CompanyTerminal copyTo) {
	    	copyTo.OID.OBID = m_OBID;
		copyTo.Company_Name = m_Company_Name;
		copyTo.TerminalID = m_TerminalID;
	    	
	    }
	    
		   /// <summary>
		   /// Member variable for mapping the Company_Name web service field
		   /// </summary>
		   private string m_Company_Name; 

		   /// <summary>
		   /// Gets or sets the Company_Name
		   /// </summary>
		   public string Company_Name{
		   		get{ return m_Company_Name; }
		   		set{ m_Company_Name = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the TerminalID web service field
		   /// </summary>
		   private string m_TerminalID; 

		   /// <summary>
		   /// Gets or sets the TerminalID
		   /// </summary>
		   public string TerminalID{
		   		get{ return m_TerminalID; }
		   		set{ m_TerminalID = value; }
		   }
			

		
	}
}
