/*
 * Stores a box-code lookup row as a document entity with two integer codes, a description and a
 * unit type. Unlike the other entities here, its PersistenceInfo names LEGACY_NET rather than
 * Editorial as its third value. The constructor registers the slots, then builds IsNull over them,
 * and the properties read and write those slots by name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BoxCode_Lkp .
	[Serializable()]
	[PersistenceInfo ( "OBID", "IDBCLU" , "LEGACY_NET" )]
	public class BoxCode_Lkp : DocumentEntity
	{
		private BoxCode_LkpIsNull m_IsNull;		
		public BoxCode_LkpIsNull IsNull 
		{
			get { return m_IsNull; } 
		}
		
		#region BoxCode_Lkp Attributes
		private void InitialiseAttributes() {
	        // BlockCode and ManufacturerCode are int slots with length 0. Description allows 255
	        // characters.
	        base.AddAttributeInfo("BlockCode", 0, typeof(int));
	        base.AddAttributeInfo("Description", 255, typeof(string));
	        base.AddAttributeInfo("ManufacturerCode", 0, typeof(int));
	        // The slot, its constant and its property are all named UnitTypeEnum, the same as the
	        // slot's enum type apart from the prefix. Renaming one means renaming all three
	        // strings together.
	        base.AddAttributeInfo("UnitTypeEnum", 0, typeof(BoxCodeUnitTypeEnum));
        }
		#endregion
	
		#region BoxCode_Lkp Constructors/Destructors
		/// Constructs BoxCode_Lkp.
		public BoxCode_Lkp()
		{
			InitialiseAttributes();
			// Follows InitialiseAttributes so that the wrapped collection already contains the
			// four slots.
			m_IsNull = new BoxCode_LkpIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BoxCode_Lkp Attribute Constants
		/// This is the documentation for the constant BoxCode_Lkp .
		public static class Attribute 
		{
			/// This is the documentation for the attribute BlockCode with max lenght 0 .
			public const string BlockCode = "BlockCode";
			/// This is the documentation for the attribute Description with max lenght 255 .
			public const string Description = "Description";
			/// This is the documentation for the attribute ManufacturerCode with max lenght 0 .
			public const string ManufacturerCode = "ManufacturerCode";
			/// This is the documentation for the attribute UnitTypeEnum with max lenght 0 .
			public const string UnitTypeEnum = "UnitTypeEnum";
		}
		#endregion
		#region BoxCode_Lkp Underlying Objects
		
		#endregion

		#region BoxCode_LkpAttributes

		public int BlockCode
		{
			// The int getters unbox the stored object, so a null BlockCode or ManufacturerCode
			// makes the read throw.
			get { return (int)Attributes["BlockCode"].Value;}
			set { Attributes["BlockCode"].Value = value;}
		}
		public string Description
		{
			get { return Attributes["Description"].Value as string;}
			set { Attributes["Description"].Value = value;}
		}
		public int ManufacturerCode
		{
			get { return (int)Attributes["ManufacturerCode"].Value;}
			set { Attributes["ManufacturerCode"].Value = value;}
		}
		public   BoxCodeUnitTypeEnum UnitTypeEnum
		{
			get { return (BoxCodeUnitTypeEnum)Attributes["UnitTypeEnum"].Value;}
			set { Attributes["UnitTypeEnum"].Value = value;}
		}
		#endregion
		#region BoxCode_LkpAssociation

		#endregion

	}

}
