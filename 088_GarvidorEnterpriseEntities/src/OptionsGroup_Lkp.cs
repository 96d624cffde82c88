/*
 * Persists one row of an option grouping lookup, tying a group code to a manufacturer, a model and
 * an option code. All four are short strings in the attribute collection. There are no
 * associations, so lookups work by comparing these code strings, and the Attribute constants
 * supply the names for building such queries.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="OGPLKP", GroupName="LEGACY_NET")]
	public class OptionsGroup_Lkp : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.OptionsGroup_LkpIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.OptionsGroup_LkpIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}
		#endregion
	
		#region Attribute definition
		private void InitialiseAttributes()
		{
			// The four codes are registered with 3, 2, 2 and 2. Nothing here trims, pads or checks
			// their length when they are set.
			AddAttributeInfo("GroupCode", 3, typeof(System.String));
			AddAttributeInfo("Manufacturer", 2, typeof(System.String));
			AddAttributeInfo("Model", 2, typeof(System.String));
			AddAttributeInfo("OptionCode", 2, typeof(System.String));
		}
		#endregion

		#region Constructors
		public OptionsGroup_Lkp() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.OptionsGroup_LkpIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:OGPLKP.GROUP, Name:GroupCode
		/// </summary>
		public System.String GroupCode
		{
			get
			{
				// Every getter uses as, so an unset or non-string slot reads as null rather than
				// throwing, and callers comparing codes must handle null.
				return Attributes["GroupCode"].Value as System.String;
			}
			set
			{
				Attributes["GroupCode"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:OGPLKP.MAN, Name:Manufacturer
		/// </summary>
		public System.String Manufacturer
		{
			get
			{
				return Attributes["Manufacturer"].Value as System.String;
			}
			set
			{
				Attributes["Manufacturer"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:OGPLKP.MOD, Name:Model
		/// </summary>
		public System.String Model
		{
			get
			{
				return Attributes["Model"].Value as System.String;
			}
			set
			{
				Attributes["Model"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:OGPLKP.OPTION, Name:OptionCode
		/// </summary>
		public System.String OptionCode
		{
			get
			{
				return Attributes["OptionCode"].Value as System.String;
			}
			set
			{
				Attributes["OptionCode"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		/// <summary>
		/// The constants match the registered keys one for one; renaming an attribute means
		/// changing InitialiseAttributes, its property and this constant together.
		/// </summary>
		public static class Attribute
		{
			public const string GroupCode = "GroupCode";
		
			public const string Manufacturer = "Manufacturer";
		
			public const string Model = "Model";
		
			public const string OptionCode = "OptionCode";
		}
		#endregion
	}	
}
