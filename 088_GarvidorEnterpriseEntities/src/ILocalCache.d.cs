namespace Garvidor.Enterprise.Entities
{
	using System;

	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// 
	/// </summary>
	public interface ILocalCache
	{
		void ClearMemoryCache();
		EntityList ExecuteQuery(EntityQuery query);

		/// <summary>
		/// Index on Id. No associations are loaded
		/// </summary>
		/// <param name="inEntityType"></param>
		/// <returns></returns>
		EntityList GetEntityList(Type inEntityType);

		EntityList GetEntityList(Type inEntityType, string SortByAttributeName, bool CaseInsensitive, bool SortAscending);

		/// <summary>
		/// Index on Id. All associations are loaded and cached past the first in cache lookup
		/// </summary>
		/// <param name="inEntityType"></param>
		/// <returns></returns>
		EntityList GetEntityListDeep(Type inEntityType);

		EntityList GetEntityListDeep(Type inEntityType, string SortByAttributeName, bool CaseInsensitive, bool SortAscending);

		/// <summary>
		/// Gets the rules for workprovider. 
		/// </summary>
		/// <param name="workProviderID">The work provider ID.</param>
		/// <returns></returns>
		AeeRuleGroup[] GetRulesForWorkprovider(Guid workProviderID);

		/// <summary>
		/// uses the WP.messages association to find all messages for the given WP, and returns all the
		/// options. It's for bug 2228.
		/// </summary>
		/// <param name="wp"></param>
		/// <returns></returns>
		WorkProviderOptions GetWPOptionsForWP(WorkProvider wp);
		
		EntityList<WorkProviderMessages> GetWPMessagesForWP(WorkProvider wp);

		/// <summary>
		/// Checks if the manufacturer is in the PearlInspectionExcludedManufacturers table
		/// </summary>
		/// <param name="manufDatCode"></param>
		/// <returns>Bool true if item is in the list</returns>
		bool IsManufacturerInPearlExcluded(string manufDatCode);

		void SaveEntityList(Type inEntityType, EntityList list);

		bool DoesTableExist(string tableName);

		#region Admin Utility

		bool UpdateCompanyAddressList(EntityList newCompanyList);
		void UpdateWorkProviderList(EntityList newWPList);
		void UpdateValidationItems(EntityList ruleSets);
		void UpdateGenericList(EntityList genericList);
		void UpdateConfigurationControlsList(EntityList controls);

		#endregion

		#region IPersistence

		EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults);
		EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults);
		EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName);

		Guid GetCompanyIdFromWorkProvider(WorkProvider workProvider);
		#endregion
	}
}
