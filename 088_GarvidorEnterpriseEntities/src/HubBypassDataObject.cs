/*
 * Holds a serializable, editable copy of a hub bypass record so it can move between the business
 * and data layers. The copying constructor takes the id and every field the HubBypass source does
 * not flag as null. CopyBack later pushes every field into a target HubBypass, whether or not it
 * was filled. Fields skipped by the constructor keep their C# defaults, so a
 * constructor-then-CopyBack round trip turns each null into that default. No validation is done
 * and no state is shared between instances.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using Garvidor.Common.Abstracts;
using Garvidor.Common.Abstracts.Exceptions;
using Garvidor.Common.BaseEntities.Bapi;
using Garvidor.Common.ExceptionHandling;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Interfaces;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Object for transferring data from and to business/data layer.
	/// User can extend(add/edit/remove) any logic
	/// in this class. 
	/// The class is open for modification.
	/// </summary>
	[Serializable()]
	public class HubBypassDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public HubBypassDataObject(HubBypass copyFrom)
		{
        	// The id is read with no null check and before any other field, so a null copyFrom
        	// throws NullReferenceException here and nothing is copied.
        	m_OBID = copyFrom.OBID;

    		// Each field is copied only when the source's IsNull flag for it is false, and
    		// otherwise keeps its default. For example, a source with AssessmentNumber set and
    		// DoorCode null gives a copied AssessmentNumber and m_DoorCode still null.
    		if (!copyFrom.IsNull.AssessmentNumber)
    			m_AssessmentNumber = copyFrom.AssessmentNumber;
		
    		if (!copyFrom.IsNull.CompanyId)
    			m_CompanyId = copyFrom.CompanyId;
		
    		if (!copyFrom.IsNull.DoorCode)
    			m_DoorCode = copyFrom.DoorCode;
		
    		// When EntryDate is null the field stays default(DateTime), which is
    		// DateTime.MinValue, not the current time.
    		if (!copyFrom.IsNull.EntryDate)
    			m_EntryDate = copyFrom.EntryDate;
		
    		if (!copyFrom.IsNull.ModelSheet)
    			m_ModelSheet = copyFrom.ModelSheet;
		
    		if (!copyFrom.IsNull.Originator)
    			m_Originator = copyFrom.Originator;
		
    		// For the int fields a null source leaves 0, which later cannot be told apart from a
    		// stored 0.
    		if (!copyFrom.IsNull.TmisBillingGroup)
    			m_TmisBillingGroup = copyFrom.TmisBillingGroup;
		
    		if (!copyFrom.IsNull.TmisDerivativeCode)
    			m_TmisDerivativeCode = copyFrom.TmisDerivativeCode;
		
    		if (!copyFrom.IsNull.TmisReference)
    			m_TmisReference = copyFrom.TmisReference;
		
    		if (!copyFrom.IsNull.TmisSerialNumber)
    			m_TmisSerialNumber = copyFrom.TmisSerialNumber;
		
    		if (!copyFrom.IsNull.TmisSubscriberTerminalId)
    			m_TmisSubscriberTerminalId = copyFrom.TmisSubscriberTerminalId;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public HubBypassDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(HubBypass copyTo)
    	{
    		// The id is written through the target's OID member, although the constructor read it
    		// from OBID directly. An object built with the empty constructor and never given an
    		// OBID writes Guid.Empty. A null copyTo throws here, before any field is written.
    		copyTo.OID.OBID = m_OBID;

    		// Every field is assigned with no IsNull check, so the defaults left by skipped fields
    		// are written too. A source whose TmisReference was null comes back with TmisReference
    		// set to 0, and a null DoorCode comes back as null.
    		copyTo.AssessmentNumber = m_AssessmentNumber;
    		copyTo.CompanyId = m_CompanyId;
    		copyTo.DoorCode = m_DoorCode;
    		copyTo.EntryDate = m_EntryDate;
    		copyTo.ModelSheet = m_ModelSheet;
    		copyTo.Originator = m_Originator;
    		copyTo.TmisBillingGroup = m_TmisBillingGroup;
    		copyTo.TmisDerivativeCode = m_TmisDerivativeCode;
    		copyTo.TmisReference = m_TmisReference;
    		copyTo.TmisSerialNumber = m_TmisSerialNumber;
    		copyTo.TmisSubscriberTerminalId = m_TmisSubscriberTerminalId;

    	}

    	/// <summary>
		/// OBID
		///</summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// A plain pass-through to m_OBID with no check, so any Guid is accepted, including
		/// Guid.Empty.
		/// </summary>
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
        
		
		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		} 
		
		private System.Guid m_CompanyId;
		public System.Guid CompanyId
		{
			get { return m_CompanyId; }
			set { m_CompanyId = value; }
		} 
		
		private string m_DoorCode;
		public string DoorCode
		{
			get { return m_DoorCode; }
			set { m_DoorCode = value; }
		} 
		
		/// <summary>
		/// The DateTime is stored and returned exactly as given, with no time-zone or range
		/// conversion.
		/// </summary>
		private System.DateTime m_EntryDate;
		public System.DateTime EntryDate
		{
			get { return m_EntryDate; }
			set { m_EntryDate = value; }
		} 
		
		private string m_ModelSheet;
		public string ModelSheet
		{
			get { return m_ModelSheet; }
			set { m_ModelSheet = value; }
		} 
		
		private string m_Originator;
		public string Originator
		{
			get { return m_Originator; }
			set { m_Originator = value; }
		} 
		
		/// <summary>
		/// Holds 0 both for a real 0 and for a billing group the source had as null.
		/// </summary>
		private int m_TmisBillingGroup;
		public int TmisBillingGroup
		{
			get { return m_TmisBillingGroup; }
			set { m_TmisBillingGroup = value; }
		} 
		
		private string m_TmisDerivativeCode;
		public string TmisDerivativeCode
		{
			get { return m_TmisDerivativeCode; }
			set { m_TmisDerivativeCode = value; }
		} 
		
		private int m_TmisReference;
		public int TmisReference
		{
			get { return m_TmisReference; }
			set { m_TmisReference = value; }
		} 
		
		private string m_TmisSerialNumber;
		public string TmisSerialNumber
		{
			get { return m_TmisSerialNumber; }
			set { m_TmisSerialNumber = value; }
		} 
		
		private string m_TmisSubscriberTerminalId;
		public string TmisSubscriberTerminalId
		{
			get { return m_TmisSubscriberTerminalId; }
			set { m_TmisSubscriberTerminalId = value; }
		} 
		
	}
}
