/*
 * Holds a serializable copy of an icon record: its name, description, an encoded string form and a
 * raw byte array. The constructor copies the id and each non-null field from an IconData. CopyBack
 * assigns all of them back into a target IconData. The byte array is carried by reference and is
 * never cloned here.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.ComponentModel;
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
	public class IconDataDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public IconDataDataObject(IconData copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		if (!copyFrom.IsNull.Description)
    			m_Description = copyFrom.Description;
		
    		if (!copyFrom.IsNull.EncodedIconData)
    			m_EncodedIconData = copyFrom.EncodedIconData;
		
    		// The null test uses IsNull.IconData, but the value comes from the _IconData member,
    		// and CopyBack also writes _IconData. The array reference is stored as it is, so the
    		// transfer object and the source may share one array.
    		if (!copyFrom.IsNull.IconData)
    			m_IconData = copyFrom._IconData;
		
    		if (!copyFrom.IsNull.Name)
    			m_Name = copyFrom.Name;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public IconDataDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(IconData copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		copyTo.Description = m_Description;
    		// EncodedIconData and _IconData are written separately, and nothing here keeps the two
    		// forms in step. Changing one on this object leaves the other as it was.
    		copyTo.EncodedIconData = m_EncodedIconData;
    		copyTo._IconData = m_IconData;
    		copyTo.Name = m_Name;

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
        
		
		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		} 
		
		private string m_EncodedIconData;
		public string EncodedIconData
		{
			get { return m_EncodedIconData; }
			set { m_EncodedIconData = value; }
		} 
		
		/// <summary>
		/// The getter returns, and the setter stores, the array reference itself. Changing bytes in
		/// a returned array therefore changes what CopyBack writes.
		/// </summary>
		private byte[] m_IconData;
		public byte[] IconData
		{
			get { return m_IconData; }
			set { m_IconData = value; }
		} 
		
		private string m_Name;
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		} 
		
	}
}
