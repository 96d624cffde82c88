/*
 * Links a user role record to one AExpressRole and one AeeBusRole through two associations and
 * registers no attributes of its own.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the User_Role business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "USROLE", "WorkFlowPackage" )]
	[Association( "AExpressRole", "AExpressRole", 1, AggregationType.Composition, true )]
	[Association( "AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true )]	
	public class User_Role : DocumentEntity
	{
	private User_RoleIsNull m_IsNull;
	public User_RoleIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		/// <summary>
		/// Registers nothing; the constructor still calls it before building User_RoleIsNull,
		/// keeping the same order as the other entities.
		/// </summary>
		private void InitialiseAttributes()
		{
			}
		#endregion

		#region Constructors
		public User_Role()
		{
			InitialiseAttributes();
			m_IsNull = new User_RoleIsNull( Attributes );
		}
		#endregion


		#region Associated

		public AExpressRole AExpressRole
		{
			get { return (AExpressRole)Associated["AExpressRole"].AsObject; }
			set { Associated["AExpressRole"].AsList.Replace( value ); }
		}

		/// <summary>
		/// Both association properties read through AsObject with a cast and write through
		/// AsList.Replace, so assignment goes through the association list rather than a field.
		/// </summary>
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace( value ); }
		}
		#endregion

	#region Static metadata definitions
		public static class Association
		{
			public const string AExpressRole = "AExpressRole";
			public const string AeeBusRole = "AeeBusRole";
		}
#endregion
	}
	#endregion
}
