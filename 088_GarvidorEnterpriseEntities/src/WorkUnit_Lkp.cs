/*
 * Holds six lookup values in the base class's Attributes collection: three ints, two strings sized
 * 2 and a double. Its PersistenceInfo takes two arguments, where most entities here pass three. It
 * declares no associations, so it has no Association class and no associated properties. The
 * constructor registers the six attributes and then builds the IsNull helper over them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkUnit_Lkp</summary>
	[PersistenceInfo("OBID", "WUTLKP")]
	[Serializable]
	public class WorkUnit_Lkp	: DocumentEntity
	{
		#region is null

		private WorkUnit_LkpIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkUnit_LkpIsNull IsNull
		{
			get 
            {
                return m_IsNull; 
            }
		}

		#endregion

		//--------------------------------------------------------------------------

		#region Attributes names
		private void InitialiseAttributes()
		{
			// Manufacturer is registered as an int, while OldManufacturer is a string of size 2.
			// The two are therefore read differently: an unbox for the first, as string for the
			// second.
			AddAttributeInfo(Attribute.Manufacturer, 0, typeof(int));
			AddAttributeInfo(Attribute.ModelSheet, 2, typeof(string));
			// ModelSheetVersion is a double, so a version such as 2.1 is stored as a boxed double
			// and unboxed by its getter.
			AddAttributeInfo(Attribute.ModelSheetVersion, 0, typeof(double));
			AddAttributeInfo(Attribute.OldManufacturer, 2, typeof(string));
			AddAttributeInfo(Attribute.PaintUnits, 0, typeof(int));
			AddAttributeInfo(Attribute.PanelUnits, 0, typeof(int));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Manufacturer attribute name</summary>
			public const string Manufacturer = "Manufacturer";

			/// <summary>ModelSheet attribute name</summary>
			public const string ModelSheet = "ModelSheet";

			/// <summary>ModelSheetVersion attribute name</summary>
			public const string ModelSheetVersion = "ModelSheetVersion";

			/// <summary>OldManufacturer attribute name</summary>
			public const string OldManufacturer = "OldManufacturer";

			/// <summary>PaintUnits attribute name</summary>
			public const string PaintUnits = "PaintUnits";

			/// <summary>PanelUnits attribute name</summary>
			public const string PanelUnits = "PanelUnits";
		}
		#endregion


		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkUnit_Lkp() 
		{
			InitialiseAttributes();

			// Receives Attributes after all six entries are added.
			m_IsNull = new WorkUnit_LkpIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Manufacturer attribute value</summary>
		public int Manufacturer
		{
			get{ return (int)Attributes[Attribute.Manufacturer].Value;}
			set{ Attributes[Attribute.Manufacturer].Value = value;}
		}

		/// <summary>ModelSheet attribute value</summary>
		public string ModelSheet
		{
			get{ return Attributes[Attribute.ModelSheet].Value as string;}
			set{ Attributes[Attribute.ModelSheet].Value = value;}
		}

		/// <summary>ModelSheetVersion attribute value</summary>
		public double ModelSheetVersion
		{
			get{ return (double)Attributes[Attribute.ModelSheetVersion].Value;}
			// Throws InvalidCastException if the entry holds a boxed float or int instead of a
			// double.
			set{ Attributes[Attribute.ModelSheetVersion].Value = value;}
		}

		/// <summary>OldManufacturer attribute value</summary>
		public string OldManufacturer
		{
			get{ return Attributes[Attribute.OldManufacturer].Value as string;}
			set{ Attributes[Attribute.OldManufacturer].Value = value;}
		}

		/// <summary>PaintUnits attribute value</summary>
		public int PaintUnits
		{
			get{ return (int)Attributes[Attribute.PaintUnits].Value;}
			// PaintUnits and PanelUnits are plain ints with no range check in either accessor.
			set{ Attributes[Attribute.PaintUnits].Value = value;}
		}

		/// <summary>PanelUnits attribute value</summary>
		public int PanelUnits
		{
			get{ return (int)Attributes[Attribute.PanelUnits].Value;}
			set{ Attributes[Attribute.PanelUnits].Value = value;}
		}
		#endregion

	}
}
