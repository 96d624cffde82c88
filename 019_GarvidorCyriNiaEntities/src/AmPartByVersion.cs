/*
 * Registers no attributes of its own but still builds the IsNull helper. Everything it carries is
 * declared as three associations: to AmPartAudapad and AmVersion with 1, and to AmImageAudapad
 * with 0, none of which has a property here.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmPartByVersion
	[Serializable, PersistenceInfo("OBID", "AMPBVE", "CYRINIA"), AssociationAttribute("AmPartByVersion", "AmPartAudapad", 1, AggregationType.None, false), AssociationAttribute("AmPartByVersion", "AmVersion", 1, AggregationType.None, false), AssociationAttribute("AmPartByVersion", "AmImageAudapad", 0, AggregationType.None, false)]
	public class AmPartByVersion : DocumentEntity
	{
		private AmPartByVersionIsNull m_IsNull;
		public AmPartByVersionIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
		}
	
		#endregion  //InitialiseAttributes

		public AmPartByVersion()
		{
			InitialiseAttributes();
			m_IsNull = new AmPartByVersionIsNull(Attributes);
		}
	}
	#endregion  //Entity AmPartByVersion
}
#pragma warning restore 1591
