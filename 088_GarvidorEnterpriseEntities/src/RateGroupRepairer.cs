/*
 * Links one RateGroup to one AeeBusRole and holds no attributes of its own; both ends are reached
 * through the base Associated collection. The RateGroup class declares a matching
 * RateGroupRepairer association, so a group's repairers are found through these link rows, each
 * row holding one group and one role.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RAGPRE")]
	[AssociationAttribute( "RateGroup", "RateGroup" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "AeeBusRole", "AeeBusRole" , 1 , AggregationType.Composite , true)]
	public class RateGroupRepairer : DocumentEntity
	{
		#region IsNull class
		private RateGroupRepairerIsNull m_IsNull;
		public RateGroupRepairerIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		/// <summary>
		/// Empty, so the constructor's IsNull helper covers no attributes declared by this class.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		public RateGroupRepairer()
		{
			InitialiseAttributes();
			m_IsNull = new RateGroupRepairerIsNull( base.Attributes );
		}
		#endregion Constructor methods
		#region Association
		public RateGroup RateGroup
		{
			get { return (RateGroup)base.Associated["RateGroup"].AsObject; }
			set { base.Associated["RateGroup"].AsList.Replace( value ); } 
		}
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)base.Associated["AeeBusRole"].AsObject; }
			set { base.Associated["AeeBusRole"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		public static class Association
		{
			public const string RateGroup = "RateGroup";
			public const string AeeBusRole = "AeeBusRole";
		}
		#endregion Static Keys
	}
}
