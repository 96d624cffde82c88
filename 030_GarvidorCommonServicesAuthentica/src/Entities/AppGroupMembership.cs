/*
 * Persisted link entity joining one application to one group. It has no attributes of its own,
 * only an AppDefinition reference held in the Associated collection. The owning AppGroup is
 * declared in the class attributes.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppGroupMembership
	/// </summary>
	[PersistenceInfo("OBID", "GRPAPP")]
	[Association(Association.AppDefinition, "AppDefinition", 1, AggregationType.Collection, true)]
	[Association("AppGroupMembership", "AppGroup", 1, AggregationType.Composite, false)]
	[Serializable]					
	public class AppGroupMembership: DocumentEntity
	{	
		#region Attributes

		/// <summary>
		/// Empty because the entity has no attributes, though the constructor still calls it.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

        #endregion

		#region Associations

		/// <summary>
		/// The getter reads the association as a single object. The setter replaces the contents of
		/// the association list with the given definition rather than storing it in a field.
		/// </summary>
		public AppDefinition					    AppDefinition								{
																									get{ return (AppDefinition)						Associated[Association.AppDefinition].AsObject;}
																									set{
																										Associated[Association.AppDefinition].AsList.Replace(value);}
																								}
		#endregion

		#region IsNull Implementation
		private AppGroupMembershipIsNull			m_IsNull;					
		public AppGroupMembershipIsNull				IsNull				{get {return m_IsNull;}}
		#endregion
		
		public AppGroupMembership():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppGroupMembershipIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the associations of this entity.
		/// </summary>
		public static class Association
		{
			public const string AppDefinition = "AppDefinition";
		}
		#endregion
	}
}
