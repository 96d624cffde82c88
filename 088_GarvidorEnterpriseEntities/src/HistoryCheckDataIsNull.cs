/*
 * Reports, for each vehicle and claim field of a history check record, whether that entry of the
 * wrapped attribute table has a null Value. Each getter indexes m_Attributes by a fixed key on
 * every call and keeps nothing between calls. The fields are tested one at a time, so the class
 * gives no combined answer such as whether any vehicle identifier is present.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HistoryCheckDataIsNull : IsNullHelper
	{
		public HistoryCheckDataIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool AccidentDate 
		{
			get{return this.m_Attributes["AccidentDate"].Value == null;}
		}

		public bool AssessmentNumber 
		{
			get{return this.m_Attributes["AssessmentNumber"].Value == null;}
		}

		public bool ClaimReferenceNumber 
		{
			get{return this.m_Attributes["ClaimReferenceNumber"].Value == null;}
		}

		public bool EngineNumber 
		{
			get{return this.m_Attributes["EngineNumber"].Value == null;}
		}

		public bool Manufacturer 
		{
			get{return this.m_Attributes["Manufacturer"].Value == null;}
		}

		/// <summary>
		/// A mileage of 0 is a stored value and reports false here; only a null Value reports true.
		/// </summary>
		public bool Mileage 
		{
			get{return this.m_Attributes["Mileage"].Value == null;}
		}

		public bool Model 
		{
			get{return this.m_Attributes["Model"].Value == null;}
		}

		public bool Originator 
		{
			get{return this.m_Attributes["Originator"].Value == null;}
		}

		public bool Registration 
		{
			get{return this.m_Attributes["Registration"].Value == null;}
		}

		/// <summary>
		/// The ex-VAT and inc-VAT repair costs are two keys; a null in one says nothing about the
		/// other.
		/// </summary>
		public bool RepairCostExVAT 
		{
			get{return this.m_Attributes["RepairCostExVAT"].Value == null;}
		}

		public bool RepairCostIncVAT 
		{
			get{return this.m_Attributes["RepairCostIncVAT"].Value == null;}
		}

		public bool SalvageCategory 
		{
			get{return this.m_Attributes["SalvageCategory"].Value == null;}
		}

		public bool SubModel 
		{
			get{return this.m_Attributes["SubModel"].Value == null;}
		}

		public bool VersionDate 
		{
			get{return this.m_Attributes["VersionDate"].Value == null;}
		}

		/// <summary>
		/// VIN, Registration and EngineNumber are each checked alone, and no single getter here
		/// covers the vehicle identifiers together.
		/// </summary>
		public bool VIN 
		{
			get{return this.m_Attributes["VIN"].Value == null;}
		}
	}
}
