/*
 * Holds one TTSVechPartDetail record in the same name-keyed attribute form as TTSVechPart: the
 * constructor registers seventeen attributes, builds a TTSVechPartDetailIsNull wrapper over them,
 * and each property reads or writes one entry by name. The attributes form four groups of four,
 * numbered 0 to 3 (JobAllow, PartPrice, PnlSize and RepairTime), plus a SequenceId. The class
 * declares an association to TTSVechPart but exposes no property for it.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the TTSVechPartDetail business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "TTSVPD" )]
	[Versioned]
	[Association( "TTSVechPartDetail", "TTSVechPart", 1, AggregationType.None, false )]	
	public class TTSVechPartDetail : DocumentEntity
	{
	/// <summary>
	/// Created once in the constructor over this entity's Attributes and returned unchanged by
	/// IsNull.
	/// </summary>
	private TTSVechPartDetailIsNull m_IsNull;
	public TTSVechPartDetailIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		private void InitialiseAttributes()
		{
			// Every attribute here has length 0; only the PartPrice entries use the Currency type,
			// and the other three groups are double.
			base.AddAttributeInfo("JobAllow0", 0, typeof(double));
			base.AddAttributeInfo("JobAllow1", 0, typeof(double));
			base.AddAttributeInfo("JobAllow2", 0, typeof(double));
			base.AddAttributeInfo("JobAllow3", 0, typeof(double));
			// The PartPrice getters cast the stored object straight to Currency, so the entry must
			// hold a Currency value; an object of another type makes the cast throw.
			base.AddAttributeInfo("PartPrice0", 0, typeof(Currency));
			base.AddAttributeInfo("PartPrice1", 0, typeof(Currency));
			base.AddAttributeInfo("PartPrice2", 0, typeof(Currency));
			base.AddAttributeInfo("PartPrice3", 0, typeof(Currency));
			base.AddAttributeInfo("PnlSize0", 0, typeof(double));
			base.AddAttributeInfo("PnlSize1", 0, typeof(double));
			base.AddAttributeInfo("PnlSize2", 0, typeof(double));
			base.AddAttributeInfo("PnlSize3", 0, typeof(double));
			base.AddAttributeInfo("RepairTime0", 0, typeof(double));
			base.AddAttributeInfo("RepairTime1", 0, typeof(double));
			base.AddAttributeInfo("RepairTime2", 0, typeof(double));
			base.AddAttributeInfo("RepairTime3", 0, typeof(double));
			// SequenceId is the only int here and the only attribute outside the numbered groups.
			base.AddAttributeInfo("SequenceId", 0, typeof(int));
			}
		#endregion

		#region Constructors
		public TTSVechPartDetail()
		{
			InitialiseAttributes();
			// Registration runs before the wrapper is created, so TTSVechPartDetailIsNull receives
			// a collection already holding all seventeen entries.
			m_IsNull = new TTSVechPartDetailIsNull( Attributes );
		}
		#endregion

		#region Attributes

		/// <summary>
		/// The double getters unbox and throw on a null or non-double entry; the setters store the
		/// value with no range check.
		/// </summary>
		public double JobAllow0
		{
			get { return (double)Attributes["JobAllow0"].Value; }
			set { Attributes["JobAllow0"].Value = value; }
		}

		public double JobAllow1
		{
			get { return (double)Attributes["JobAllow1"].Value; }
			set { Attributes["JobAllow1"].Value = value; }
		}

		public double JobAllow2
		{
			get { return (double)Attributes["JobAllow2"].Value; }
			set { Attributes["JobAllow2"].Value = value; }
		}

		public double JobAllow3
		{
			get { return (double)Attributes["JobAllow3"].Value; }
			set { Attributes["JobAllow3"].Value = value; }
		}

		public Currency PartPrice0
		{
			get { return (Currency)Attributes["PartPrice0"].Value; }
			set { Attributes["PartPrice0"].Value = value; }
		}

		public Currency PartPrice1
		{
			get { return (Currency)Attributes["PartPrice1"].Value; }
			set { Attributes["PartPrice1"].Value = value; }
		}

		public Currency PartPrice2
		{
			get { return (Currency)Attributes["PartPrice2"].Value; }
			set { Attributes["PartPrice2"].Value = value; }
		}

		public Currency PartPrice3
		{
			get { return (Currency)Attributes["PartPrice3"].Value; }
			set { Attributes["PartPrice3"].Value = value; }
		}

		public double PnlSize0
		{
			get { return (double)Attributes["PnlSize0"].Value; }
			set { Attributes["PnlSize0"].Value = value; }
		}

		public double PnlSize1
		{
			get { return (double)Attributes["PnlSize1"].Value; }
			set { Attributes["PnlSize1"].Value = value; }
		}

		public double PnlSize2
		{
			get { return (double)Attributes["PnlSize2"].Value; }
			set { Attributes["PnlSize2"].Value = value; }
		}

		public double PnlSize3
		{
			get { return (double)Attributes["PnlSize3"].Value; }
			set { Attributes["PnlSize3"].Value = value; }
		}

		public double RepairTime0
		{
			get { return (double)Attributes["RepairTime0"].Value; }
			set { Attributes["RepairTime0"].Value = value; }
		}

		public double RepairTime1
		{
			get { return (double)Attributes["RepairTime1"].Value; }
			set { Attributes["RepairTime1"].Value = value; }
		}

		public double RepairTime2
		{
			get { return (double)Attributes["RepairTime2"].Value; }
			set { Attributes["RepairTime2"].Value = value; }
		}

		public double RepairTime3
		{
			get { return (double)Attributes["RepairTime3"].Value; }
			set { Attributes["RepairTime3"].Value = value; }
		}

		public int SequenceId
		{
			get { return (int)Attributes["SequenceId"].Value; }
			set { Attributes["SequenceId"].Value = value; }
		}
		#endregion

	#region Static metadata definitions
		/// <summary>
		/// The numbered members are separate named entries, not an array, and there is no indexed
		/// accessor. Code choosing a slot at run time must build the name, e.g. "RepairTime" + 2
		/// gives "RepairTime2", which matches Attribute.RepairTime2.
		/// </summary>
		public static class Attribute
		{
			public const string JobAllow0 = "JobAllow0";
			public const string JobAllow1 = "JobAllow1";
			public const string JobAllow2 = "JobAllow2";
			public const string JobAllow3 = "JobAllow3";
			public const string PartPrice0 = "PartPrice0";
			public const string PartPrice1 = "PartPrice1";
			public const string PartPrice2 = "PartPrice2";
			public const string PartPrice3 = "PartPrice3";
			public const string PnlSize0 = "PnlSize0";
			public const string PnlSize1 = "PnlSize1";
			public const string PnlSize2 = "PnlSize2";
			public const string PnlSize3 = "PnlSize3";
			public const string RepairTime0 = "RepairTime0";
			public const string RepairTime1 = "RepairTime1";
			public const string RepairTime2 = "RepairTime2";
			public const string RepairTime3 = "RepairTime3";
			public const string SequenceId = "SequenceId";
		}
#endregion
	}
	#endregion
}
