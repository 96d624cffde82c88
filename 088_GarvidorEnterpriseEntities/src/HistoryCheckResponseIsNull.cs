/*
 * Reports, field by field, whether a history check response entry in the wrapped attribute table
 * has a null Value. Each getter indexes m_Attributes with a key spelled like the property and
 * compares that entry's Value with null, repeating the lookup on every call. The checks do not
 * depend on one another, so related entries such as the three assessment keys or the two repair
 * cost figures must each be queried separately.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class HistoryCheckResponseIsNull : IsNullHelper
	{
		public HistoryCheckResponseIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		public bool AccidentDate 
		{
			get{return this.m_Attributes["AccidentDate"].Value == null;}
		}

		/// <summary>
		/// Assessment, AssessmentChar and AssessmentNumber are three different keys; a value in one
		/// does not stop another from reporting null.
		/// </summary>
		public bool Assessment 
		{
			get{return this.m_Attributes["Assessment"].Value == null;}
		}

		public bool AssessmentChar 
		{
			get{return this.m_Attributes["AssessmentChar"].Value == null;}
		}

		public bool AssessmentNumber 
		{
			get{return this.m_Attributes["AssessmentNumber"].Value == null;}
		}

		public bool ClaimReferenceNumber 
		{
			get{return this.m_Attributes["ClaimReferenceNumber"].Value == null;}
		}

		public bool CompanyID 
		{
			get{return this.m_Attributes["CompanyID"].Value == null;}
		}

		/// <summary>
		/// CreationDate and VersionDate are distinct entries and are checked independently of each
		/// other and of AccidentDate.
		/// </summary>
		public bool CreationDate 
		{
			get{return this.m_Attributes["CreationDate"].Value == null;}
		}

		public bool DataSource 
		{
			get{return this.m_Attributes["DataSource"].Value == null;}
		}

		public bool EngineNumber 
		{
			get{return this.m_Attributes["EngineNumber"].Value == null;}
		}

		public bool InsuredName 
		{
			get{return this.m_Attributes["InsuredName"].Value == null;}
		}

		public bool Manufacturer 
		{
			get{return this.m_Attributes["Manufacturer"].Value == null;}
		}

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

		public bool PolicyNumber 
		{
			get{return this.m_Attributes["PolicyNumber"].Value == null;}
		}

		public bool Registration 
		{
			get{return this.m_Attributes["Registration"].Value == null;}
		}

		/// <summary>
		/// Only a null Value counts; a repair cost stored as 0 reports false, just as any other
		/// stored amount does.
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

		public bool SnapshotID 
		{
			get{return this.m_Attributes["SnapshotID"].Value == null;}
		}

		public bool VersionDate 
		{
			get{return this.m_Attributes["VersionDate"].Value == null;}
		}

		public bool VIN 
		{
			get{return this.m_Attributes["VIN"].Value == null;}
		}

		/// <summary>
		/// Looks up the key spelled WorkProviderCode, with a capital P.
		/// </summary>
		public bool WorkProviderCode 
		{
			get{return this.m_Attributes["WorkProviderCode"].Value == null;}
		}

		/// <summary>
		/// The key here is spelled with a lower-case p, unlike WorkProviderCode above, and is used
		/// exactly as written.
		/// </summary>
		public bool WorkproviderReference 
		{
			get{return this.m_Attributes["WorkproviderReference"].Value == null;}
		}
	}
}
