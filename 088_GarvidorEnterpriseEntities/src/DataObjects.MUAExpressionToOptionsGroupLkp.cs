/*
 * Each class is a serializable snapshot of one entity. Its constructor always reads the entity's
 * OBID, and reads every other field only when that field's IsNull flag is false. CopyBack later
 * writes every held value onto a target entity, setting the identifier through OID.OBID. The copy
 * can be serialized between the two steps, so the constructor and CopyBack form a round trip. A
 * field the entity marked null is never read, so it keeps its .NET default, and CopyBack writes
 * that default out like any other value. The classes share no state and are linked only through
 * their separate entity types.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	#region MUAExpressionDataObject

	/// <summary>
	/// Keeps the left-hand and right-hand field, value and list texts plus the Operation,
	/// Comparison, ExpressionType and ExprOrder integers exactly as the entity held them; no value
	/// is checked or converted here.
	/// </summary>
	[System.Serializable]
	public class MUAExpressionDataObject
	{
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
		/// <summary>
		/// Guid.Empty remains only when the parameterless constructor is used and OBID is never
		/// set, since the copying constructor always overwrites it.
		/// </summary>
		private Guid		m_OBID = Guid.Empty;

		/// <summary>
		/// OBID is copied without a null check, while the other eleven fields are taken only when
		/// the matching IsNull flag is false; a null copyFrom throws NullReferenceException on the
		/// first line. For an entity whose Description and ExprOrder are null, m_Description stays
		/// null and m_ExprOrder stays 0.
		/// </summary>
		public MUAExpressionDataObject(MUAExpression copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CaseSensitive) m_CaseSensitive = copyFrom.CaseSensitive;
			if (!copyFrom.IsNull.Comparison) m_Comparison = copyFrom.Comparison;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ExpressionType) m_ExpressionType = copyFrom.ExpressionType;
			if (!copyFrom.IsNull.ExprOrder) m_ExprOrder = copyFrom.ExprOrder;
			if (!copyFrom.IsNull.LHSField) m_LHSField = copyFrom.LHSField;
			if (!copyFrom.IsNull.LHSValue) m_LHSValue = copyFrom.LHSValue;
			if (!copyFrom.IsNull.Operation) m_Operation = copyFrom.Operation;
			if (!copyFrom.IsNull.RHSField) m_RHSField = copyFrom.RHSField;
			if (!copyFrom.IsNull.RHSList) m_RHSList = copyFrom.RHSList;
			if (!copyFrom.IsNull.RHSValue) m_RHSValue = copyFrom.RHSValue;
		}

		/// <summary>
		/// Leaves every field at its default, with OBID as Guid.Empty, so the caller fills the copy
		/// through the setters before any CopyBack.
		/// </summary>
		public MUAExpressionDataObject() {}

		/// <summary>
		/// Writes all fields with no IsNull test, so a field skipped on the way in reaches copyTo
		/// as its default. The ExprOrder 0 from the example above and a CaseSensitive of false are
		/// assigned just like real values. The identifier is set through copyTo.OID rather than the
		/// OBID property the constructor reads.
		/// </summary>
		public void CopyBack(MUAExpression copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CaseSensitive = m_CaseSensitive;
			copyTo.Comparison = m_Comparison;
			copyTo.Description = m_Description;
			copyTo.ExpressionType = m_ExpressionType;
			copyTo.ExprOrder = m_ExprOrder;
			copyTo.LHSField = m_LHSField;
			copyTo.LHSValue = m_LHSValue;
			copyTo.Operation = m_Operation;
			copyTo.RHSField = m_RHSField;
			copyTo.RHSList = m_RHSList;
			copyTo.RHSValue = m_RHSValue;
		}

		private bool		m_CaseSensitive;

		public bool CaseSensitive
		{
			get
			{
				return m_CaseSensitive;
			}
			set
			{
				m_CaseSensitive = value;
			}
		}

		private int		m_Comparison;

		public int Comparison
		{
			get
			{
				return m_Comparison;
			}
			set
			{
				m_Comparison = value;
			}
		}

		private string		m_Description;

		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		private int		m_ExpressionType;

		public int ExpressionType
		{
			get
			{
				return m_ExpressionType;
			}
			set
			{
				m_ExpressionType = value;
			}
		}

		private int		m_ExprOrder;

		public int ExprOrder
		{
			get
			{
				return m_ExprOrder;
			}
			set
			{
				m_ExprOrder = value;
			}
		}

		private string		m_LHSField;

		public string LHSField
		{
			get
			{
				return m_LHSField;
			}
			set
			{
				m_LHSField = value;
			}
		}

		private string		m_LHSValue;

		public string LHSValue
		{
			get
			{
				return m_LHSValue;
			}
			set
			{
				m_LHSValue = value;
			}
		}

		private int		m_Operation;

		public int Operation
		{
			get
			{
				return m_Operation;
			}
			set
			{
				m_Operation = value;
			}
		}

		private string		m_RHSField;

		public string RHSField
		{
			get
			{
				return m_RHSField;
			}
			set
			{
				m_RHSField = value;
			}
		}

		private string		m_RHSList;

		public string RHSList
		{
			get
			{
				return m_RHSList;
			}
			set
			{
				m_RHSList = value;
			}
		}

		private string		m_RHSValue;

		public string RHSValue
		{
			get
			{
				return m_RHSValue;
			}
			set
			{
				m_RHSValue = value;
			}
		}

	}

	#endregion

	#region MUARuleDataObject

	/// <summary>
	/// Copies a rule's OBID, Description and RuleOrder the same way. A RuleOrder the entity marked
	/// null arrives here as 0, so this copy cannot tell it apart from a rule stored with order 0.
	/// </summary>
	[System.Serializable]
	public class MUARuleDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public MUARuleDataObject(MUARule copyFrom)
		{
			// The identifier is read even when the entity has no other field set.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.RuleOrder) m_RuleOrder = copyFrom.RuleOrder;
		}

		public MUARuleDataObject() {}

		/// <summary>
		/// Overwrites Description with null when the source had none, whatever copyTo held before.
		/// </summary>
		public void CopyBack(MUARule copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.RuleOrder = m_RuleOrder;
		}

		private string		m_Description;

		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		private int		m_RuleOrder;

		public int RuleOrder
		{
			get
			{
				return m_RuleOrder;
			}
			set
			{
				m_RuleOrder = value;
			}
		}

	}

	#endregion

	#region MUARuleResultsDataObject

	/// <summary>
	/// Carries only the identifier, so CopyBack changes nothing on the target except OID.OBID.
	/// </summary>
	[System.Serializable]
	public class MUARuleResultsDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public MUARuleResultsDataObject(MUARuleResults copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public MUARuleResultsDataObject() {}

		public void CopyBack(MUARuleResults copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}

	#endregion

	#region NetworkDestinationDataObject

	/// <summary>
	/// AssignTo and ToLocation are copied in only when present, but both are always written back,
	/// an absent one as null.
	/// </summary>
	[System.Serializable]
	public class NetworkDestinationDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public NetworkDestinationDataObject(NetworkDestination copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AssignTo) m_AssignTo = copyFrom.AssignTo;
			if (!copyFrom.IsNull.ToLocation) m_ToLocation = copyFrom.ToLocation;
		}

		public NetworkDestinationDataObject() {}

		public void CopyBack(NetworkDestination copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssignTo = m_AssignTo;
			copyTo.ToLocation = m_ToLocation;
		}

		private string		m_AssignTo;

		public string AssignTo
		{
			get
			{
				return m_AssignTo;
			}
			set
			{
				m_AssignTo = value;
			}
		}

		private string		m_ToLocation;

		public string ToLocation
		{
			get
			{
				return m_ToLocation;
			}
			set
			{
				m_ToLocation = value;
			}
		}

	}

	#endregion

	#region NetworkOriginDataObject

	/// <summary>
	/// Same pattern with the single FromLocation string; a missing value travels as null and is
	/// written back as null.
	/// </summary>
	[System.Serializable]
	public class NetworkOriginDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public NetworkOriginDataObject(NetworkOrigin copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.FromLocation) m_FromLocation = copyFrom.FromLocation;
		}

		public NetworkOriginDataObject() {}

		public void CopyBack(NetworkOrigin copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.FromLocation = m_FromLocation;
		}

		private string		m_FromLocation;

		public string FromLocation
		{
			get
			{
				return m_FromLocation;
			}
			set
			{
				m_FromLocation = value;
			}
		}

	}

	#endregion

	#region NonCustomerDataObject

	/// <summary>
	/// Like MUARuleResultsDataObject, copies the identifier alone and restores only that.
	/// </summary>
	[System.Serializable]
	public class NonCustomerDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public NonCustomerDataObject(NonCustomer copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public NonCustomerDataObject() {}

		public void CopyBack(NonCustomer copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}

	#endregion

	#region NonOEManufacturerDataObject

	/// <summary>
	/// Name and NonOEMfrID are taken only when set; a missing NonOEMfrID becomes 0 in the copy and
	/// is written to the entity as 0 by CopyBack.
	/// </summary>
	[System.Serializable]
	public class NonOEManufacturerDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public NonOEManufacturerDataObject(NonOEManufacturer copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.NonOEMfrID) m_NonOEMfrID = copyFrom.NonOEMfrID;
		}

		public NonOEManufacturerDataObject() {}

		public void CopyBack(NonOEManufacturer copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Name = m_Name;
			copyTo.NonOEMfrID = m_NonOEMfrID;
		}

		private string		m_Name;

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		private int		m_NonOEMfrID;

		public int NonOEMfrID
		{
			get
			{
				return m_NonOEMfrID;
			}
			set
			{
				m_NonOEMfrID = value;
			}
		}

	}

	#endregion

	#region NonOEPartDataObject

	/// <summary>
	/// The two integer fields default to 0 and the three strings to null when the entity marks them
	/// null. CopyBack writes all five, so an entity copied back can gain a 0 where it held no
	/// value.
	/// </summary>
	[System.Serializable]
	public class NonOEPartDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public NonOEPartDataObject(NonOEPart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.MfrID) m_MfrID = copyFrom.MfrID;
			if (!copyFrom.IsNull.NonOEMfrID) m_NonOEMfrID = copyFrom.NonOEMfrID;
			if (!copyFrom.IsNull.NonOEPartNumber) m_NonOEPartNumber = copyFrom.NonOEPartNumber;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.OEPartNumber) m_OEPartNumber = copyFrom.OEPartNumber;
		}

		public NonOEPartDataObject() {}

		public void CopyBack(NonOEPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.MfrID = m_MfrID;
			copyTo.NonOEMfrID = m_NonOEMfrID;
			copyTo.NonOEPartNumber = m_NonOEPartNumber;
			copyTo.Notes = m_Notes;
			copyTo.OEPartNumber = m_OEPartNumber;
		}

		private int		m_MfrID;

		public int MfrID
		{
			get
			{
				return m_MfrID;
			}
			set
			{
				m_MfrID = value;
			}
		}

		private int		m_NonOEMfrID;

		public int NonOEMfrID
		{
			get
			{
				return m_NonOEMfrID;
			}
			set
			{
				m_NonOEMfrID = value;
			}
		}

		private string		m_NonOEPartNumber;

		public string NonOEPartNumber
		{
			get
			{
				return m_NonOEPartNumber;
			}
			set
			{
				m_NonOEPartNumber = value;
			}
		}

		private string		m_Notes;

		public string Notes
		{
			get
			{
				return m_Notes;
			}
			set
			{
				m_Notes = value;
			}
		}

		private string		m_OEPartNumber;

		public string OEPartNumber
		{
			get
			{
				return m_OEPartNumber;
			}
			set
			{
				m_OEPartNumber = value;
			}
		}

	}

	#endregion

	#region ObservedOccurrenceDataObject

	/// <summary>
	/// The defaults differ by type here. A null DummyDate stays DateTime.MinValue, ElementTime
	/// stays 0.0, the three reference strings stay null and WrkRef stays the enum's zero value.
	/// CopyBack writes each of these to the entity.
	/// </summary>
	[System.Serializable]
	public class ObservedOccurrenceDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public ObservedOccurrenceDataObject(ObservedOccurrence copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DummyDate) m_DummyDate = copyFrom.DummyDate;
			if (!copyFrom.IsNull.DummyRef) m_DummyRef = copyFrom.DummyRef;
			if (!copyFrom.IsNull.ElementTime) m_ElementTime = copyFrom.ElementTime;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.PartRef) m_PartRef = copyFrom.PartRef;
			if (!copyFrom.IsNull.WrkRef) m_WrkRef = copyFrom.WrkRef;
		}

		public ObservedOccurrenceDataObject() {}

		public void CopyBack(ObservedOccurrence copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DummyDate = m_DummyDate;
			copyTo.DummyRef = m_DummyRef;
			copyTo.ElementTime = m_ElementTime;
			copyTo.PanelRef = m_PanelRef;
			copyTo.PartRef = m_PartRef;
			copyTo.WrkRef = m_WrkRef;
		}

		private DateTime		m_DummyDate;

		public DateTime DummyDate
		{
			get
			{
				return m_DummyDate;
			}
			set
			{
				m_DummyDate = value;
			}
		}

		private string		m_DummyRef;

		public string DummyRef
		{
			get
			{
				return m_DummyRef;
			}
			set
			{
				m_DummyRef = value;
			}
		}

		private double		m_ElementTime;

		public double ElementTime
		{
			get
			{
				return m_ElementTime;
			}
			set
			{
				m_ElementTime = value;
			}
		}

		private string		m_PanelRef;

		public string PanelRef
		{
			get
			{
				return m_PanelRef;
			}
			set
			{
				m_PanelRef = value;
			}
		}

		private string		m_PartRef;

		public string PartRef
		{
			get
			{
				return m_PartRef;
			}
			set
			{
				m_PartRef = value;
			}
		}

		private WorkTypeEnum		m_WrkRef;

		public WorkTypeEnum WrkRef
		{
			get
			{
				return m_WrkRef;
			}
			set
			{
				m_WrkRef = value;
			}
		}

	}

	#endregion

	#region OptionsGroup_LkpDataObject

	/// <summary>
	/// Holds four lookup strings, each copied only when present and written back as null otherwise;
	/// OBID follows the same always-copied path as in every other class.
	/// </summary>
	[System.Serializable]
	public class OptionsGroup_LkpDataObject
	{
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
		private Guid		m_OBID = Guid.Empty;

		public OptionsGroup_LkpDataObject(OptionsGroup_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.GroupCode) m_GroupCode = copyFrom.GroupCode;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.OptionCode) m_OptionCode = copyFrom.OptionCode;
		}

		public OptionsGroup_LkpDataObject() {}

		public void CopyBack(OptionsGroup_Lkp copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.GroupCode = m_GroupCode;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Model = m_Model;
			copyTo.OptionCode = m_OptionCode;
		}

		private string		m_GroupCode;

		public string GroupCode
		{
			get
			{
				return m_GroupCode;
			}
			set
			{
				m_GroupCode = value;
			}
		}

		private string		m_Manufacturer;

		public string Manufacturer
		{
			get
			{
				return m_Manufacturer;
			}
			set
			{
				m_Manufacturer = value;
			}
		}

		private string		m_Model;

		public string Model
		{
			get
			{
				return m_Model;
			}
			set
			{
				m_Model = value;
			}
		}

		private string		m_OptionCode;

		public string OptionCode
		{
			get
			{
				return m_OptionCode;
			}
			set
			{
				m_OptionCode = value;
			}
		}

	}

	#endregion

}
