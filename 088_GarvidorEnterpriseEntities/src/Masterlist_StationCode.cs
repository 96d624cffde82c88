/*
 * Holds a station code record that has no attributes of its own and consists only of two links,
 * AeeBusRole and StationCode. The constructor still calls the empty InitialiseAttributes and
 * builds IsNull over an Attributes collection with no registered entries.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MLSTCD", "SALegacySupport")]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	[Association("StationCode", "MasterList_CustomerNumber", 1, AggregationType.Aggregation, true)]
	[Serializable]
	public class Masterlist_StationCode : DocumentEntity
	{
		public static class Association
		{
			public const string AeeBusRole = "AeeBusRole";
			public const string StationCode = "StationCode";
		}
		#region Attributes
		private Masterlist_StationCodeIsNull	m_IsNull;
		public Masterlist_StationCodeIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
		}
		#endregion
		
		#region  Construction
		public Masterlist_StationCode()
		{
			InitialiseAttributes();
			m_IsNull = new Masterlist_StationCodeIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		public AeeBusRole AeeBusRole
		{
			get
			{
				return (AeeBusRole)(Associated[Masterlist_StationCode.Association.AeeBusRole].AsObject);
			}
			set
			{
				// Assignment replaces the association's list contents through AsList.Replace,
				// while reading goes through AsObject and a direct cast.
				Associated[Masterlist_StationCode.Association.AeeBusRole].AsList.Replace(value);
			}
		}
		//############################################################################
		
		public MasterList_CustomerNumber StationCode
		{
			// StationCode returns a MasterList_CustomerNumber, matching the class-level
			// association. MasterList_CustomerNumber in turn declares a StationCode association
			// back to this class.
			get
			{
				return (MasterList_CustomerNumber)(Associated[Masterlist_StationCode.Association.StationCode].AsObject);
			}
			set
			{
				Associated[Masterlist_StationCode.Association.StationCode].AsList.Replace(value);
			}
		}
		//############################################################################
		
		#endregion
	}
}
