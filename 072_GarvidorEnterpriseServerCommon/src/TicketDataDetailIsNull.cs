/*
 * Reports, for each TicketDataDetail attribute, whether its stored value is null. The constructor
 * hands the attribute table to IsNullHelper, which keeps the same reference in m_Attributes. Every
 * property looks up its own literal key on each read and returns true only when that entry's Value
 * is null, so results follow later changes to the table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;
using System.IO;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an TicketDataDetail entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class TicketDataDetailIsNull :IsNullHelper
	{
		/// <summary>
		/// The table is shared, not copied; its contents decide every result.
		/// </summary>
		public TicketDataDetailIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool AssessmentNumber
		{
			get { return (m_Attributes["AssessmentNumber"].Value == null);}
		}
		public bool AssmntCreationDate
		{
			get { return (m_Attributes["AssmntCreationDate"].Value == null);}
		}
		public bool AssmntLastUpdatedDate
		{
			get { return (m_Attributes["AssmntLastUpdatedDate"].Value == null);}
		}
		public bool ATXCode
		{
			get { return (m_Attributes["ATXCode"].Value == null);}
		}
		public bool ClaimReferenceNumber
		{
			get { return (m_Attributes["ClaimReferenceNumber"].Value == null);}
		}
		public bool CompanyCode
		{
			get { return (m_Attributes["CompanyCode"].Value == null);}
		}
		/// <summary>
		/// GrandTotalExcludingVAT and GrandTotalIncludingVAT each check only their own entry; a
		/// total of 0 counts as present and returns false.
		/// </summary>
		public bool GrandTotalExcludingVAT
		{
			get { return (m_Attributes["GrandTotalExcludingVAT"].Value == null);}
		}
		public bool GrandTotalIncludingVAT
		{
			get { return (m_Attributes["GrandTotalIncludingVAT"].Value == null);}
		}
		public bool ManufacturerName
		{
			get { return (m_Attributes["ManufacturerName"].Value == null);}
		}
		public bool MatchType
		{
			get { return (m_Attributes["MatchType"].Value == null);}
		}
		public bool ModelName
		{
			get { return (m_Attributes["ModelName"].Value == null);}
		}
		public bool MxOracleCode
		{
			get { return (m_Attributes["MxOracleCode"].Value == null);}
		}
		/// <summary>
		/// OGManufacturerName and OGModelName are keys distinct from ManufacturerName and
		/// ModelName; each pair is checked one entry at a time.
		/// </summary>
		public bool OGManufacturerName
		{
			get { return (m_Attributes["OGManufacturerName"].Value == null);}
		}
		public bool OGModelName
		{
			get { return (m_Attributes["OGModelName"].Value == null);}
		}
		public bool Registration
		{
			get { return (m_Attributes["Registration"].Value == null);}
		}
		public bool VehicleType
		{
			get { return (m_Attributes["VehicleType"].Value == null);}
		}
		public bool VIN
		{
			get { return (m_Attributes["VIN"].Value == null);}
		}
		public bool WAN
		{
			get { return (m_Attributes["WAN"].Value == null);}
		}
		public bool WorkProviderCode
		{
			get { return (m_Attributes["WorkProviderCode"].Value == null);}
		}
		public bool WorkProviderDesc
		{
			get { return (m_Attributes["WorkProviderDesc"].Value == null);}
		}
	}
}
