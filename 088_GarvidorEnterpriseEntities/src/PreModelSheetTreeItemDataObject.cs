/*
 * Carries one vehicle model tree entry as a serializable snapshot of a PreModelSheetTreeItem
 * entity: manufacturer, model, body, dates position, sheet and vehicle type. The copying
 * constructor always reads the entity's identifier, and reads each other value only when the
 * entity's IsNull flag for it is clear. CopyBack later pushes every field back onto an entity.
 * Between those two calls the values can be read or changed through plain properties, and no other
 * state is shared.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class PreModelSheetTreeItemDataObject
	{
		/// <summary>
		/// Throws NullReferenceException if copyFrom is null, because OBID is read first with no
		/// check. A value whose IsNull flag is set keeps the field's initial value, so a null
		/// ModelCode stays 0 and a null ModelDescription stays null.
		/// </summary>
		public PreModelSheetTreeItemDataObject (PreModelSheetTreeItem copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.BodyCode) m_BodyCode = copyFrom.BodyCode;
			if (! copyFrom.IsNull.BodyDescription) m_BodyDescription = copyFrom.BodyDescription;
			if (! copyFrom.IsNull.ManufacturerCode) m_ManufacturerCode = copyFrom.ManufacturerCode;
			if (! copyFrom.IsNull.ManufacturerDescription) m_ManufacturerDescription = copyFrom.ManufacturerDescription;
			if (! copyFrom.IsNull.ManufPKey) m_ManufPKey = copyFrom.ManufPKey;
			if (! copyFrom.IsNull.MDatesPosition) m_MDatesPosition = copyFrom.MDatesPosition;
			if (! copyFrom.IsNull.ModelCode) m_ModelCode = copyFrom.ModelCode;
			if (! copyFrom.IsNull.ModelDatesDescription) m_ModelDatesDescription = copyFrom.ModelDatesDescription;
			if (! copyFrom.IsNull.ModelDescription) m_ModelDescription = copyFrom.ModelDescription;
			if (! copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
			if (! copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
		}
		/// <summary>
		/// Leaves every field at its initial value, with OBID as Guid.Empty, so an instance can be
		/// created empty and filled through the setters, as XmlSerializer requires of the types it
		/// reads.
		/// </summary>
		public PreModelSheetTreeItemDataObject ()
		{
		}
		
		/// <summary>
		/// Writes all twelve values without consulting any IsNull flag. A value that was null on
		/// the source entity therefore comes back as the field's default; a null BodyCode, for
		/// example, is written back as 0.
		/// </summary>
		public void CopyBack (PreModelSheetTreeItem copyTo)
		{
			// The identifier is written through copyTo.OID, whereas the constructor reads it from
			// copyFrom.OBID directly.
			copyTo.OID.OBID = m_OBID;
			copyTo.BodyCode = m_BodyCode;
			copyTo.BodyDescription = m_BodyDescription;
			copyTo.ManufacturerCode = m_ManufacturerCode;
			copyTo.ManufacturerDescription = m_ManufacturerDescription;
			copyTo.ManufPKey = m_ManufPKey;
			copyTo.MDatesPosition = m_MDatesPosition;
			copyTo.ModelCode = m_ModelCode;
			copyTo.ModelDatesDescription = m_ModelDatesDescription;
			copyTo.ModelDescription = m_ModelDescription;
			copyTo.ModelSheet = m_ModelSheet;
			copyTo.VehicleType = m_VehicleType;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		int m_BodyCode;
        
		string m_BodyDescription;
        
		string m_ManufacturerCode;
        
		string m_ManufacturerDescription;
        
		int m_ManufPKey;
        
		int m_MDatesPosition;
        
		int m_ModelCode;
        
		string m_ModelDatesDescription;
        
		string m_ModelDescription;
        
		string m_ModelSheet;
        
		/// <summary>
		/// Starts at the enum's zero value, which is what CopyBack writes when the source
		/// VehicleType was null or was never set.
		/// </summary>
		LookupVehicleTypeEnum m_VehicleType;

		public int BodyCode 
		{
			get { return m_BodyCode; }
			set {  
				m_BodyCode = value; 
			}
		}
		public string BodyDescription 
		{
			get { return m_BodyDescription; }
			set {  
				m_BodyDescription = value; 
			}
		}
		public string ManufacturerCode 
		{
			get { return m_ManufacturerCode; }
			set {  
				m_ManufacturerCode = value; 
			}
		}
		public string ManufacturerDescription 
		{
			get { return m_ManufacturerDescription; }
			set {  
				m_ManufacturerDescription = value; 
			}
		}
		public int ManufPKey 
		{
			get { return m_ManufPKey; }
			set {  
				m_ManufPKey = value; 
			}
		}
		public int MDatesPosition 
		{
			get { return m_MDatesPosition; }
			set {  
				m_MDatesPosition = value; 
			}
		}
		public int ModelCode 
		{
			get { return m_ModelCode; }
			set {  
				m_ModelCode = value; 
			}
		}
		public string ModelDatesDescription 
		{
			get { return m_ModelDatesDescription; }
			set {  
				m_ModelDatesDescription = value; 
			}
		}
		public string ModelDescription 
		{
			get { return m_ModelDescription; }
			set {  
				m_ModelDescription = value; 
			}
		}
		public string ModelSheet 
		{
			get { return m_ModelSheet; }
			set {  
				m_ModelSheet = value; 
			}
		}
		public LookupVehicleTypeEnum VehicleType 
		{
			get { return m_VehicleType; }
			set {  
				m_VehicleType = value; 
			}
		}
		
	}
}
