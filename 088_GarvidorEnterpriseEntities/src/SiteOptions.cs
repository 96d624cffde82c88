using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[PersistenceInfo( "OBID", "STOPTN", "LEGACY_NET" )]
	[Association("SiteOptions", "MasterList_SiteId", 1, AggregationType.None, false)]
	public class SiteOptions : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private SiteOptionsIsNull m_IsNull;
		
		public SiteOptionsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		public static class Attribute
		{
			public const string TIMSubscriber = "TIMSubscriber";
		}

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("TIMSubscriber", 0, typeof(Boolean));
		}

		#endregion
		
		#region Constructor(s)

		public SiteOptions() : base()
		{
			InitialiseAttributes();
			m_IsNull = new SiteOptionsIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public Boolean TIMSubscriber
		{
			get { return (Boolean)Attributes[ "TIMSubscriber" ].Value; }
			set	{ Attributes[ "TIMSubscriber" ].Value = value; }
		}

		#endregion

    }
}
