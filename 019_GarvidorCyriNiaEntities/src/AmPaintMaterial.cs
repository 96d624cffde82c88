/*
 * Holds three named values, one double and two strings, in the inherited Attributes collection and
 * declares no associations. They are registered in the constructor before the IsNull helper is
 * built over that collection.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmPaintMaterial
	[Serializable, PersistenceInfo("OBID", "PAINTM", "CYRINIA")]
	public class AmPaintMaterial : DocumentEntity
	{
		private AmPaintMaterialIsNull m_IsNull;
		public AmPaintMaterialIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			// BaseValue is read by unboxing to double, so the entry must hold a double; a boxed
			// int or float throws rather than converting.
			AddAttributeInfo("BaseValue", 0, typeof(double));
			// Both codes are registered with 2, and their setters store values unchanged.
			AddAttributeInfo("CodAxConv", 2, typeof(string));
			AddAttributeInfo("ManufacturerCode", 2, typeof(string));
		}
	
		#endregion  //InitialiseAttributes

		public AmPaintMaterial()
		{
			InitialiseAttributes();
			m_IsNull = new AmPaintMaterialIsNull(Attributes);
		}

		#region Attributes

		public static class Attribute
		{
			public const string BaseValue = "BaseValue";
			public const string CodAxConv = "CodAxConv";
			public const string ManufacturerCode = "ManufacturerCode";
		}
		
		public double BaseValue
		{
			get
			{
				return (double)Attributes["BaseValue"].Value;
			}
			set
			{
				Attributes["BaseValue"].Value = value;
			}
		}
			
		public string CodAxConv
		{
			get
			{
				return Attributes["CodAxConv"].Value as string;
			}
			set
			{
				Attributes["CodAxConv"].Value = value;
			}
		}
			
		public string ManufacturerCode
		{
			get
			{
				return Attributes["ManufacturerCode"].Value as string;
			}
			set
			{
				Attributes["ManufacturerCode"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmPaintMaterial
}
#pragma warning restore 1591
