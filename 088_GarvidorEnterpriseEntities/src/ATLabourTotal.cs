/*
 * Models the labour totals of a repair estimate as a DocumentEntity that keeps its six values in
 * the inherited Attributes collection. The constructor registers each value by name and type and
 * then wraps the collection in an ATLabourTotalIsNull view. The typed properties read and write
 * entries by those same names, which the nested Attribute class repeats as constants.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	#region ATLabourTotal
	/// <summary>
	/// Holds labour totals: times, opinion, overlap and total cost.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATLABT", "LEGACY_NET")]
	[Association("ATLabourTotal", "ATCalculation", (int)AggregationType.ForeignEntityHasMany, AggregationType.DeclaringEntityHasMany, false)]
	public class ATLabourTotal : DocumentEntity
	{
		#region Attributes setup
		/// <summary>
		/// Set once by the constructor and exposed read-only through IsNull.
		/// </summary>
		private ATLabourTotalIsNull m_IsNull;

		/// <summary>
		/// Provides access to IsNull status of entity attributes
		/// </summary>
		public ATLabourTotalIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// All six entries are numeric or enum, so each is registered with 0 as its middle
		/// argument; the keys must match the strings the properties index.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Cost", 0, typeof (System.Double));
			AddAttributeInfo("Opinion", 0, typeof (System.Double));
			AddAttributeInfo("Overlap", 0, typeof (System.Double));
			AddAttributeInfo("RepairTime", 0, typeof (System.Double));
			AddAttributeInfo("TotalTime", 0, typeof (System.Double));
			AddAttributeInfo("TotalType", 0, typeof (Garvidor.Enterprise.Entities.LabourTotalTypeEnum));

		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public ATLabourTotal()
		{
			// Runs before the IsNull wrapper is built so that the collection it receives already
			// holds every entry.
			InitialiseAttributes();
			m_IsNull = new ATLabourTotalIsNull(Attributes);
		}

		/// <summary>
		/// The total repair cost for the vehicle.
		/// </summary>
		public System.Double Cost 
		{
			// Unboxes the stored object, so a null value or one boxed as a different numeric type
			// throws; all the Double totals read this way.
			get { return (System.Double)(Attributes["Cost"].Value); }
			set { Attributes["Cost"].Value = value; }
		}

		/// <summary>
		/// The total opinion applied to the vehicle.
		/// </summary>
		public System.Double Opinion 
		{
			get { return (System.Double)(Attributes["Opinion"].Value); }
			set { Attributes["Opinion"].Value = value; }
		}

		/// <summary>
		/// The total work not required on the vehicle.
		/// </summary>
		public System.Double Overlap 
		{
			get { return (System.Double)(Attributes["Overlap"].Value); }
			set { Attributes["Overlap"].Value = value; }
		}

		/// <summary>
		/// The total repair time needed on the vehicle.
		/// </summary>
		public System.Double RepairTime 
		{
			get { return (System.Double)(Attributes["RepairTime"].Value); }
			set { Attributes["RepairTime"].Value = value; }
		}

		/// <summary>
		/// The sum of all the labour times on the vehicle with tolerances, opinions and
		/// overlaps applied.
		/// </summary>
		public System.Double TotalTime 
		{
			get { return (System.Double)(Attributes["TotalTime"].Value); }
			set { Attributes["TotalTime"].Value = value; }
		}

		/// <summary>
		/// The kind of labour total this record holds.
		/// </summary>
		public LabourTotalTypeEnum TotalType 
		{
			get { return (LabourTotalTypeEnum)(Attributes["TotalType"].Value); }
			set { Attributes["TotalType"].Value = value; }
		}

		/// <summary>
		/// Defines attribute names.
		/// </summary>	
		public static class Attribute
		{
			/// <summary>
			/// These constants mirror the registered keys, so renaming one without the other breaks
			/// name-based lookups.
			/// </summary>
			public const string Cost = "Cost";
			public const string Opinion = "Opinion";
			public const string Overlap = "Overlap";
			public const string RepairTime = "RepairTime";
			public const string TotalTime = "TotalTime";
			public const string TotalType = "TotalType";
		}
	}
	#endregion
}
