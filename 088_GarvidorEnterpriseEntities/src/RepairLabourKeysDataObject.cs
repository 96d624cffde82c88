/*
 * Holds a serializable snapshot of a RepairLabourKeys entity. It has guide and classification
 * numbers, several labour strings, a RepairMethodEnum, a nullable work-units amount and a
 * WorksUnitsRelative flag. The constructor copies only the attributes the entity does not flag as
 * null. CopyBack assigns all ten back onto a target entity together with the OBID. Skipped
 * attributes keep their defaults, and CopyBack writes those defaults.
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
	public class RepairLabourKeysDataObject
	{		
		#region Constructors
		public RepairLabourKeysDataObject()
		{
		}
		/// <summary>
		/// Example: a source whose GuideNumber and WorksUnits are null but whose LabourKey is set
		/// yields m_GuideNumber 0, m_WorksUnits null and m_LabourKey copied.
		/// </summary>
		public RepairLabourKeysDataObject(RepairLabourKeys copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.GuideNumber) this.m_GuideNumber = copyFrom.GuideNumber;			
			if(!copyFrom.IsNull.LabourClassification) this.m_LabourClassification = copyFrom.LabourClassification;			
			if(!copyFrom.IsNull.LabourDescription) this.m_LabourDescription = copyFrom.LabourDescription;			
			if(!copyFrom.IsNull.LabourKey) this.m_LabourKey = copyFrom.LabourKey;			
			if(!copyFrom.IsNull.LabourPositionNumber) this.m_LabourPositionNumber = copyFrom.LabourPositionNumber;			
			if(!copyFrom.IsNull.LabourType) this.m_LabourType = copyFrom.LabourType;			
			if(!copyFrom.IsNull.ProcessIdentifier) this.m_ProcessIdentifier = copyFrom.ProcessIdentifier;			
			if(!copyFrom.IsNull.RepairMethod) this.m_RepairMethod = copyFrom.RepairMethod;			
			if(!copyFrom.IsNull.WorksUnits) this.m_WorksUnits = copyFrom.WorksUnits;			
			if(!copyFrom.IsNull.WorksUnitsRelative) this.m_WorksUnitsRelative = copyFrom.WorksUnitsRelative;			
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
		/// <summary>
		/// Plain int, so a null guide number in the source cannot be told apart here from a real 0.
		/// </summary>
		private int m_GuideNumber;
		public int GuideNumber 
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		private int m_LabourClassification;
		public int LabourClassification 
		{
			get { return m_LabourClassification; }
			set { m_LabourClassification = value; }
		}

		private string m_LabourDescription;
		public string LabourDescription 
		{
			get { return m_LabourDescription; }
			set { m_LabourDescription = value; }
		}

		private string m_LabourKey;
		public string LabourKey 
		{
			get { return m_LabourKey; }
			set { m_LabourKey = value; }
		}

		private string m_LabourPositionNumber;
		public string LabourPositionNumber 
		{
			get { return m_LabourPositionNumber; }
			set { m_LabourPositionNumber = value; }
		}

		private string m_LabourType;
		public string LabourType 
		{
			get { return m_LabourType; }
			set { m_LabourType = value; }
		}

		private string m_ProcessIdentifier;
		public string ProcessIdentifier 
		{
			get { return m_ProcessIdentifier; }
			set { m_ProcessIdentifier = value; }
		}

		/// <summary>
		/// Holds the enum's default, numeric 0, when the source repair method is null.
		/// </summary>
		private RepairMethodEnum m_RepairMethod;
		public RepairMethodEnum RepairMethod 
		{
			get { return m_RepairMethod; }
			set { m_RepairMethod = value; }
		}

		/// <summary>
		/// The only nullable attribute in this class. An absent amount stays null instead of
		/// collapsing to 0.0, and CopyBack passes it on as null.
		/// </summary>
		private Nullable<double> m_WorksUnits;
		public Nullable<double> WorksUnits 
		{
			get { return m_WorksUnits; }
			set { m_WorksUnits = value; }
		}

		/// <summary>
		/// Stored beside WorksUnits; nothing in this class combines the two values.
		/// </summary>
		private bool m_WorksUnitsRelative;
		public bool WorksUnitsRelative 
		{
			get { return m_WorksUnitsRelative; }
			set { m_WorksUnitsRelative = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(RepairLabourKeys copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// The assignments run without checks, so a GuideNumber the constructor skipped reaches
			// the target as 0.
			copyTo.GuideNumber = this.m_GuideNumber;			
			copyTo.LabourClassification = this.m_LabourClassification;			
			copyTo.LabourDescription = this.m_LabourDescription;			
			copyTo.LabourKey = this.m_LabourKey;			
			copyTo.LabourPositionNumber = this.m_LabourPositionNumber;			
			copyTo.LabourType = this.m_LabourType;			
			copyTo.ProcessIdentifier = this.m_ProcessIdentifier;			
			copyTo.RepairMethod = this.m_RepairMethod;			
			copyTo.WorksUnits = this.m_WorksUnits;			
			copyTo.WorksUnitsRelative = this.m_WorksUnitsRelative;			
		}
	}
}
