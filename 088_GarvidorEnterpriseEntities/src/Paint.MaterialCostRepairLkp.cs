/*
 * Defines three persistable paint records, each a DocumentEntity whose values live in the
 * inherited Attributes collection rather than in fields. Each constructor first registers every
 * attribute name, a number and a CLR type through AddAttributeInfo. Only then does it build the
 * class's IsNull helper over that same collection, so the helper receives a collection that
 * already holds every registration. The typed properties are thin views that read and write
 * Attributes by name and keep no state of their own.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","ATPMCS")]
	public class PaintMaterialCost : DocumentEntity
	{
		/// <summary>
		/// Assigned once in the constructor and never reassigned, so the getter below always hands
		/// out this same instance.
		/// </summary>
		private PaintMaterialCostIsNull m_IsNull;
		public PaintMaterialCostIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// These names equal the keys passed to AddAttributeInfo and used by the property indexers,
		/// but those places repeat the text as literals. Renaming a key therefore means changing
		/// the constant, the registration and the property together.
		/// </summary>
		public static class Attribute
		{
			public const string Coefficient="Coefficient";
			public const string Constant="Constant";
			public const string Manufacturer="Manufacturer";
			public const string PaintFinish="PaintFinish";
			public const string UpdatedDate="UpdatedDate";
		}

		#region Construction

		public PaintMaterialCost()
		{
			InitialiseAttributes();
			m_IsNull = new PaintMaterialCostIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			// String attributes pass a positive number here, for example 25 for Manufacturer,
			// while the double, enum and date attributes pass 0.
			AddAttributeInfo("Coefficient",0,typeof(System.Double));
			AddAttributeInfo("Constant",0,typeof(System.Double));
			AddAttributeInfo("Manufacturer",25,typeof(System.String));
			AddAttributeInfo("PaintFinish",0,typeof(PaintFinishEnum));
			AddAttributeInfo("UpdatedDate",0,typeof(System.DateTime));
		}		
		
		#endregion

		#region public members
		        
		public System.Double Coefficient
		{
			// This is an unboxing cast, so it succeeds only when the stored object is a boxed
			// Double. A boxed Int32 such as 5 throws InvalidCastException, and null throws
			// NullReferenceException.
			get { return (System.Double) Attributes["Coefficient"].Value; }
			set { Attributes["Coefficient"].Value = value; }
		}		
		
		public System.Double Constant
		{
			get { return (System.Double) Attributes["Constant"].Value; }
			set { Attributes["Constant"].Value = value; }
		}		
		
		public System.String Manufacturer
		{
			// The as operator yields null instead of throwing when the stored value is null or not
			// a string.
			get { return Attributes["Manufacturer"].Value as System.String; }
			set { Attributes["Manufacturer"].Value = value; }
		}		
		
		public PaintFinishEnum PaintFinish
		{
			get { return (PaintFinishEnum) Attributes["PaintFinish"].Value; }
			set { Attributes["PaintFinish"].Value = value; }
		}		
		
		public System.DateTime UpdatedDate
		{
			get { return (System.DateTime) Attributes["UpdatedDate"].Value; }
			set { Attributes["UpdatedDate"].Value = value; }
		}		
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","ATGENP")]
	public class PaintRepair : DocumentEntity
	{
		private PaintRepairIsNull m_IsNull;
		public PaintRepairIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string COBTime="COBTime";
			public const string GlossTime="GlossTime";
			public const string PanelRef="PanelRef";
		}

		#region Construction

		/// <summary>
		/// Registers two doubles and one string, with the same order as PaintMaterialCost:
		/// registration first, then the IsNull helper.
		/// </summary>
		public PaintRepair()
		{
			InitialiseAttributes();
			m_IsNull = new PaintRepairIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("COBTime",0,typeof(System.Double));
			AddAttributeInfo("GlossTime",0,typeof(System.Double));
			AddAttributeInfo("PanelRef",6,typeof(System.String));
		}		
		
		#endregion

		#region public members
		        
		public System.Double COBTime
		{
			get { return (System.Double) Attributes["COBTime"].Value; }
			set { Attributes["COBTime"].Value = value; }
		}		
		
		public System.Double GlossTime
		{
			get { return (System.Double) Attributes["GlossTime"].Value; }
			set { Attributes["GlossTime"].Value = value; }
		}		
		
		public System.String PanelRef
		{
			get { return Attributes["PanelRef"].Value as System.String; }
			set { Attributes["PanelRef"].Value = value; }
		}		
		#endregion
	}

	/// <remarks>
	/// Generated code
	/// </remarks>
	[Serializable]
	[PersistenceInfo("OBID","PNTLKP","LEGACY_NET")]
	public class Paints_Lkp : DocumentEntity
	{
		private Paints_LkpIsNull m_IsNull;
		public Paints_LkpIsNull IsNull { get { return m_IsNull; } }

		public static class Attribute
		{
			public const string DatFile="DatFile";
			public const string Description="Description";
			public const string PaintCode="PaintCode";
			public const string PType="PType";
		}

		#region Construction

		/// <summary>
		/// Same order of steps as the classes above. Unlike them, this class carries a third
		/// PersistenceInfo argument and registers only strings.
		/// </summary>
		public Paints_Lkp()
		{
			InitialiseAttributes();
			m_IsNull = new Paints_LkpIsNull( Attributes );
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("DatFile",4,typeof(System.String));
			AddAttributeInfo("Description",50,typeof(System.String));
			AddAttributeInfo("PaintCode",2,typeof(System.String));
			AddAttributeInfo("PType",1,typeof(System.String));
		}		
		
		#endregion

		#region public members
		        
		/// <summary>
		/// Every property in this class is a string read with as, so none of these getters can fail
		/// on a cast; each returns null instead.
		/// </summary>
		public System.String DatFile
		{
			get { return Attributes["DatFile"].Value as System.String; }
			set { Attributes["DatFile"].Value = value; }
		}		
		
		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}		
		
		public System.String PaintCode
		{
			get { return Attributes["PaintCode"].Value as System.String; }
			set { Attributes["PaintCode"].Value = value; }
		}		
		
		public System.String PType
		{
			get { return Attributes["PType"].Value as System.String; }
			set { Attributes["PType"].Value = value; }
		}		
		#endregion
	}
}
