/*
 * Describes a model year as a document entity with a text description and three integer fields.
 * Its two class attributes name BMSVehicle (Composition) and BMSModel (None) with the final flag
 * false. This mirrors the BMSYear links that those two entities declare with the flag true, and no
 * property exposes either link here. Slots are registered in the constructor before IsNull is
 * built over them.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BMSYear .
	[Serializable()]
	[PersistenceInfo ( "OBID", "BMSYER" , "Editorial" )]
	[AssociationAttribute("BMSYear", "BMSVehicle", 1, AggregationType.Composition, false)]
	[AssociationAttribute("BMSYear", "BMSModel", 1, AggregationType.None, false)]
	public class BMSYear : DocumentEntity
	{
		private BMSYearIsNull m_IsNull;		
		public BMSYearIsNull IsNull 
		{
			get { return m_IsNull; } 
		}
		
		#region BMSYear Attributes
		private void InitialiseAttributes() {
	        // Description here allows 30 characters, against 50 for the description on BMSModel.
	        base.AddAttributeInfo("Description", 30, typeof(string));
	        // The three integer slots get length 0, as every non-text slot does.
	        base.AddAttributeInfo("ModelYear", 0, typeof(int));
	        base.AddAttributeInfo("ProductionMonth", 0, typeof(int));
	        base.AddAttributeInfo("ProductionYear", 0, typeof(int));
        }
		#endregion
	
		#region BMSYear Constructors/Destructors
		/// Constructs BMSYear.
		public BMSYear()
		{
			InitialiseAttributes();
			// Created after the four slots are registered, so its collection holds all of them.
			m_IsNull = new BMSYearIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BMSYear Attribute Constants
		/// This is the documentation for the constant BMSYear .
		public static class Attribute 
		{
			/// This is the documentation for the attribute Description with max lenght 30 .
			public const string Description = "Description";
			/// This is the documentation for the attribute ModelYear with max lenght 0 .
			public const string ModelYear = "ModelYear";
			/// This is the documentation for the attribute ProductionMonth with max lenght 0 .
			public const string ProductionMonth = "ProductionMonth";
			/// This is the documentation for the attribute ProductionYear with max lenght 0 .
			public const string ProductionYear = "ProductionYear";
		}
		#endregion
		
		#region BMSYear Underlying Objects
		
		#endregion

		#region BMSYearAttributes

		public string Description
		{
			get { return Attributes["Description"].Value as string;}
			set { Attributes["Description"].Value = value;}
		}
		public int ModelYear
		{
			// The int cast unboxes, so reading ModelYear, ProductionMonth or ProductionYear throws
			// if the slot value is null.
			get { return (int)Attributes["ModelYear"].Value;}
			set { Attributes["ModelYear"].Value = value;}
		}
		public int ProductionMonth
		{
			get { return (int)Attributes["ProductionMonth"].Value;}
			set { Attributes["ProductionMonth"].Value = value;}
		}
		public int ProductionYear
		{
			get { return (int)Attributes["ProductionYear"].Value;}
			set { Attributes["ProductionYear"].Value = value;}
		}
		#endregion
		#region BMSYearAssociation

		#endregion

	}

}
