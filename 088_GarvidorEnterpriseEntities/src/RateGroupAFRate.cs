/*
 * Links one RateGroup to one AFRate and carries no attributes of its own; its only data are the
 * two associations, reached through the base Associated collection. The RateGroup class declares a
 * matching RateGroupAFRate association, so groups find their rates through these link rows.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RGPRTE")]
	[AssociationAttribute( "RateGroup", "RateGroup" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "AFRate", "AFRate" , 1 , AggregationType.Composite , true)]
	public class RateGroupAFRate : DocumentEntity
	{
		#region IsNull class
		private RateGroupAFRateIsNull m_IsNull;
		public RateGroupAFRateIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		/// <summary>
		/// Registers nothing, so the RateGroupAFRateIsNull helper is built over a collection with
		/// no attributes declared by this class.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		public RateGroupAFRate()
		{
			InitialiseAttributes();
			m_IsNull = new RateGroupAFRateIsNull( base.Attributes );
		}
		#endregion Constructor methods
		#region Association
		public RateGroup RateGroup
		{
			get { return (RateGroup)base.Associated["RateGroup"].AsObject; }
			set { base.Associated["RateGroup"].AsList.Replace( value ); } 
		}
		public AFRate AFRate
		{
			get { return (AFRate)base.Associated["AFRate"].AsObject; }
			set { base.Associated["AFRate"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		public static class Association
		{
			public const string RateGroup = "RateGroup";
			public const string AFRate = "AFRate";
		}
		#endregion Static Keys
	}
}
