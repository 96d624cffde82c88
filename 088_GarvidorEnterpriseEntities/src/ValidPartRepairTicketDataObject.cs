using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Data holder class of ValidPartRepairTicket.
/// </summary>
[Serializable]
public class ValidPartRepairTicketDataObject  
{
	#region Constructors

	// ****************************************************************
	// Constructor - create a new instance of the
	// Garvidor.Enterprise.Entities.ValidPartRepairTicketDataObject class
	// based on the supplied Garvidor.Enterprise.Entities.ValidPartRepairTicket instance
	// ***************************************************************

	/// <summary>
	/// Creates a new instance of <c>Garvidor.Enterprise.Entities.ValidPartRepairTicketDataObject</c> 
	/// with the data copied from the supplied object.
	/// </summary>
	/// <param name="copyFrom">
	/// Object of type <c>Garvidor.Enterprise.Entities.ValidPartRepairTicket</c> to copy
	/// data from.
	/// </param>
	public ValidPartRepairTicketDataObject(ValidPartRepairTicket copyFrom)
	{
	    m_OBID = copyFrom.OBID;
		if(!copyFrom.IsNull.Amount)m_Amount = copyFrom.Amount;
		if(!copyFrom.IsNull.DescriptionText)m_DescriptionText = copyFrom.DescriptionText;
		if(!copyFrom.IsNull.GuidInpartNumber)m_GuidInpartNumber = copyFrom.GuidInpartNumber;
		if(!copyFrom.IsNull.GuidNumber)m_GuidNumber = copyFrom.GuidNumber;
		if(!copyFrom.IsNull.Selected)m_Selected = copyFrom.Selected;
		if(!copyFrom.IsNull.Status)m_Status = copyFrom.Status;
		if(!copyFrom.IsNull.TotCode)m_TotCode = copyFrom.TotCode;
		if(!copyFrom.IsNull.UseTots)m_UseTots = copyFrom.UseTots;
	}

	

	/// <summary>
	/// Creates a new instance of <c>Garvidor.Enterprise.Entities.ValidPartRepairTicketDataObject</c> 
	/// </summary>
	public ValidPartRepairTicketDataObject()
	{
	}
	#endregion

	#region Methods

	/// <summary>
	/// Copies the data from this object to the supplied object.
	/// </summary>
	/// <param name="copyTo">
	/// Object of type <c>Garvidor.Enterprise.Entities.ValidPartRepairTicket</c> to copy
	/// data to.
	/// </param>
	public void CopyBack(ValidPartRepairTicket copyTo)
	{
	    copyTo.OID.OBID = m_OBID;
	    
		copyTo.Amount = m_Amount;
		copyTo.DescriptionText = m_DescriptionText;
		copyTo.GuidInpartNumber = m_GuidInpartNumber;
		copyTo.GuidNumber = m_GuidNumber;
		copyTo.Selected = m_Selected;
		copyTo.Status = m_Status;
		copyTo.TotCode = m_TotCode;
		copyTo.UseTots = m_UseTots;
	
	}

	#endregion

	#region Properties

	public Currency Amount
	{
		get
		{
			return m_Amount;
		}
		set
		{
			m_Amount = value;
		}
	}

	public string DescriptionText
	{
		get
		{
			return m_DescriptionText;
		}
		set
		{
			m_DescriptionText = value;
		}
	}

	public string GuidInpartNumber
	{
		get
		{
			return m_GuidInpartNumber;
		}
		set
		{
			m_GuidInpartNumber = value;
		}
	}

	public int GuidNumber
	{
		get
		{
			return m_GuidNumber;
		}
		set
		{
			m_GuidNumber = value;
		}
	}

	public bool Selected
	{
		get
		{
			return m_Selected;
		}
		set
		{
			m_Selected = value;
		}
	}

	public string Status
	{
		get
		{
			return m_Status;
		}
		set
		{
			m_Status = value;
		}
	}

	public string TotCode
	{
		get
		{
			return m_TotCode;
		}
		set
		{
			m_TotCode = value;
		}
	}

	public bool UseTots
	{
		get
		{
			return m_UseTots;
		}
		set
		{
			m_UseTots = value;
		}
	}

	public Guid OBID
	{
		get
		{
			return m_OBID;
		}
		set
		{
			m_OBID = value;
		}
	}

	#endregion

	#region Private variables

	private Guid m_OBID = Guid.Empty;
	private Currency m_Amount;
	private string m_DescriptionText;
	private string m_GuidInpartNumber;
	private int m_GuidNumber;
	private bool m_Selected;
	private string m_Status;
	private string m_TotCode;
	private bool m_UseTots;

	#endregion

}// class ValidPartRepairTicketDataObject
}// namespace Garvidor.Enterprise.Entities
