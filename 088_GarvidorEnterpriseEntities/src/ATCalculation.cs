/*
 * Defines a persisted calculation entity whose three scalar values, a date and two version
 * strings, live in the base class's named attribute collection. Its related records are reached
 * through associations declared in the class attributes. The constructor first registers each
 * attribute name with a size and type, then builds the IsNull companion over that collection, so
 * the entries exist before it is handed over. Each property reads or writes its entry by the same
 * string key used at registration. The association properties have getters only: entries marked 0
 * in their attribute are read as lists and those marked 1 as single objects.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Domain Entity representing AT Calculation
/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATCALC", "LEGACY_NET")]
	[AssociationAttribute("ATPart", "ATPart", 0, AggregationType.None, true)]
	[AssociationAttribute("ATCalculation", "TTSEstimate", 1, AggregationType.None, false)]
	[AssociationAttribute("Totals", "Totals", 1, AggregationType.None, true)]
	[AssociationAttribute("ATLabour", "ATLabour", 0, AggregationType.None, true)]
	[AssociationAttribute("TotalCosts", "TotalCosts", 1, AggregationType.None, true)]
	[AssociationAttribute("ATLabourTotal", "ATLabourTotal", 0, AggregationType.None, true)]
	public class ATCalculation : DocumentEntity
	{	
		/// <summary>
		/// Assigned only in the constructor and never replaced, so every read of IsNull returns the
		/// same instance.
		/// </summary>
		private ATCalculationIsNull m_IsNull;
		public ATCalculationIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("CalculationDate", 0, typeof(DateTime));
			AddAttributeInfo("TPSVersion", 20, typeof(string));
			AddAttributeInfo("TTSVersion", 20, typeof(string));
		}
		
		public ATCalculation()
		{	
			InitialiseAttributes();
			m_IsNull = new ATCalculationIsNull(base.Attributes);
		}

		public DateTime CalculationDate
		{
			get
			{ 
				// This is an unboxing cast, so a stored value that is null or not exactly a
				// DateTime throws rather than giving a default; a DateTime written through the
				// setter reads back.
				return (DateTime)Attributes["CalculationDate"].Value; 
			}
			set 
			{ 
				Attributes["CalculationDate"].Value = value; 	
			}
		}
		public string TPSVersion
		{
			get
			{ 
				return Attributes["TPSVersion"].Value as string; 
			}
			set 
			{ 
				Attributes["TPSVersion"].Value = value; 	
			}
		}
		public string TTSVersion
		{
			get
			{ 
				return Attributes["TTSVersion"].Value as string; 
			}
			set 
			{ 
				Attributes["TTSVersion"].Value = value; 	
			}
		}
		
		public EntityList<ATPart> ATPart
		{
			get
			{
				return (EntityList<ATPart>)Associated["ATPart"].AsList;
			}
		}
		
		public Totals Totals
		{
			get
			{
				return (Totals)Associated["Totals"].AsObject;
			}
		}
		
		public EntityList<ATLabour> ATLabour
		{
			get
			{
				return (EntityList<ATLabour>)Associated["ATLabour"].AsList;
			}
		}
		
		public TotalCosts TotalCosts
		{
			get
			{
				return (TotalCosts)Associated["TotalCosts"].AsObject;
			}
		}
		
		public EntityList<ATLabourTotal> ATLabourTotal
		{
			get
			{
				return (EntityList<ATLabourTotal>)Associated["ATLabourTotal"].AsList;
			}
		}

	// Types
	public static class Attribute
	{
		/// <summary>
		/// These equal the keys passed to AddAttributeInfo and used in the property bodies, which
		/// use their own literals, so a rename must change every place together.
		/// </summary>
		public const string CalculationDate = "CalculationDate";
		public const string TPSVersion = "TPSVersion";
		public const string TTSVersion = "TTSVersion";
	}
public static class Association
	{
		public const string ATPart = "ATPart";
		public const string Totals = "Totals";
		public const string ATLabour = "ATLabour";
		public const string TotalCosts = "TotalCosts";
		public const string ATLabourTotal = "ATLabourTotal";
	}
}


}
