/*
 * Carries a serializable copy of a block code entry: an amount, an int code, an active flag, a
 * double value and a value type string. The constructor copies the id and each field the source
 * does not flag as null. CopyBack writes them all back into an IDBlockCode. Skipped fields go back
 * as defaults, so a null IsActive returns as false.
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
	public class IDBlockCodeDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public IDBlockCodeDataObject(IDBlockCode copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// When Amount is null the field keeps the default value of its type and is written
    		// back as that.
    		if (!copyFrom.IsNull.Amount)
    			m_Amount = copyFrom.Amount;
		
    		if (!copyFrom.IsNull.BlockCode)
    			m_BlockCode = copyFrom.BlockCode;
		
    		// A null IsActive leaves false, which reads as inactive and is written back as false.
    		if (!copyFrom.IsNull.IsActive)
    			m_IsActive = copyFrom.IsActive;
		
    		// Value and ValueType are copied independently. For example, a record with Value set
    		// and ValueType null gives Value as stored and ValueType null.
    		if (!copyFrom.IsNull.Value)
    			m_Value = copyFrom.Value;
		
    		if (!copyFrom.IsNull.ValueType)
    			m_ValueType = copyFrom.ValueType;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public IDBlockCodeDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(IDBlockCode copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		// There is no IsNull check, so a null BlockCode is written back as 0 and a null Value
    		// as 0.0.
    		copyTo.Amount = m_Amount;
    		copyTo.BlockCode = m_BlockCode;
    		copyTo.IsActive = m_IsActive;
    		copyTo.Value = m_Value;
    		copyTo.ValueType = m_ValueType;

    	}

    	/// <summary>
		/// OBID
		///</summary>
		private Guid m_OBID = Guid.Empty;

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
        
		
		private Garvidor.Common.BaseEntities.Currency m_Amount;
		public Garvidor.Common.BaseEntities.Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		} 
		
		private int m_BlockCode;
		public int BlockCode
		{
			get { return m_BlockCode; }
			set { m_BlockCode = value; }
		} 
		
		private bool m_IsActive;
		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		} 
		
		/// <summary>
		/// Stored as a double, so a value read from the source and written back is kept to double
		/// precision only.
		/// </summary>
		private double m_Value;
		public double Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		} 
		
		private string m_ValueType;
		public string ValueType
		{
			get { return m_ValueType; }
			set { m_ValueType = value; }
		} 
		
	}
}
