/*
 * Stores a body style lookup entry as a document entity with a short code, a long text and a
 * vehicle type, each held in a name-keyed slot. It has no links. The constructor registers the
 * slots, then builds IsNull over them.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BodyStyle .
	[Serializable()]
	[PersistenceInfo ( "OBID", "MSBODY" , "Editorial")]
	public class BodyStyle : DocumentEntity
	{
		private BodyStyleIsNull m_IsNull;		
		public BodyStyleIsNull IsNull
		{
			get { return m_IsNull; } 
		}

		#region BodyStyle Attributes
		private void InitialiseAttributes() {
	        // Code allows only 2 characters, while Text on the next line allows 1000.
	        base.AddAttributeInfo("Code", 2, typeof(string));
	        base.AddAttributeInfo("Text", 1000, typeof(string));
	        // This slot uses LookupVehicleTypeEnum, not the VehicleTypeEnum that BMSModel uses, so
	        // values of the two cannot be assigned to each other without conversion.
	        base.AddAttributeInfo("VehicleType", 0, typeof(LookupVehicleTypeEnum));
        }
		#endregion
	
		#region BodyStyle Constructors/Destructors
		/// Constructs BodyStyle.
		public BodyStyle()
		{
			InitialiseAttributes();
			m_IsNull = new BodyStyleIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BodyStyle Attribute Constants
		/// This is the documentation for the constant BodyStyle .
		public static class Attribute 
		{
			/// This is the documentation for the attribute Code with max lenght 2 .
			public const string Code = "Code";
			/// This is the documentation for the attribute Text with max lenght 1000 .
			public const string Text = "Text";
			/// This is the documentation for the attribute VehicleType with max lenght 0 .
			public const string VehicleType = "VehicleType";
		}
		#endregion
		#region BodyStyle Underlying Objects
		
		#endregion

		#region BodyStyleAttributes

		public string Code
		{
			get { return Attributes["Code"].Value as string;}
			set { Attributes["Code"].Value = value;}
		}
		public string Text
		{
			get { return Attributes["Text"].Value as string;}
			set { Attributes["Text"].Value = value;}
		}
		public   LookupVehicleTypeEnum VehicleType
		{
			// Unboxing cast: the getter works only while the slot holds a boxed
			// LookupVehicleTypeEnum.
			get { return (LookupVehicleTypeEnum)Attributes["VehicleType"].Value;}
			set { Attributes["VehicleType"].Value = value;}
		}
		#endregion
		#region BodyStyleAssociation

		#endregion

	}

}
