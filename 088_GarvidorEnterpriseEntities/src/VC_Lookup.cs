/*
 * Defines a versioned VehicleCheck subclass whose only registered attribute is the integer Value.
 * The constructor registers it and records VehicleCheck as the root entity type, then builds the
 * IsNull helper over the shared Attributes collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "VCLKUP")]
	[Versioned()]
	public class VC_Lookup : VehicleCheck
	{

		private VC_LookupIsNull m_IsNull;
		public VC_LookupIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Value",(int)(0),typeof(int));

			base.SetRootEntityType(typeof(VehicleCheck));

		}
		
		//Constructor
		public VC_Lookup()
		{
			InitialiseAttributes();
			m_IsNull = new VC_LookupIsNull(base.Attributes);
		}


		public int Value
		{
			get { return (int)(Attributes["Value"].Value); }
			set { Attributes["Value"].Value = value; }
		}

		public static class Attribute
		{
			public const string Value = "Value";
			/// <summary>
			/// Name, Note, Required and VCType are keys that InitialiseAttributes in this class
			/// does not register.
			/// </summary>
			public const string Name = "Name";
			public const string Note = "Note";
			public const string Required = "Required";
			public const string VCType = "VCType";
		}
	}
}
