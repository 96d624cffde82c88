/*
 * Holds one paint record for a model sheet as a persisted entity. The constructor registers four
 * named attributes with the DocumentEntity base. Every property then reads or writes the slot of
 * the same name in the inherited Attributes collection. The nested Attribute class repeats those
 * names as constants, so callers need no string literals. No property value is kept in a field of
 * its own; the only extra state is the IsNull wrapper, built over the same attribute collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="MSPANT", GroupName="Editorial")]
	public class MSPaint : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.MSPaintIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.MSPaintIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}
		#endregion
	
		#region Attribute definition
		/// <summary>
		/// Every property and every Attribute constant uses these exact names, so renaming one
		/// means changing the registration, the property and the constant together.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("ModelSheet", 4, typeof(System.String));
			AddAttributeInfo("PaintCode", 2, typeof(System.String));
			AddAttributeInfo("Text", 255, typeof(System.String));
			AddAttributeInfo("Type", 0, typeof(PaintTypeEnum));
		}
		#endregion

		#region Constructors
		public MSPaint() 
		{
			// Attributes are registered before IsNull is created, so the wrapper receives a
			// collection that already holds all four entries.
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.MSPaintIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:MSPANT.MOD, Name:ModelSheet
		/// </summary>
		public System.String ModelSheet
		{
			get
			{
				return Attributes["ModelSheet"].Value as System.String;
			}
			set
			{
				Attributes["ModelSheet"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MSPANT.PAI, Name:PaintCode
		/// </summary>
		public System.String PaintCode
		{
			get
			{
				return Attributes["PaintCode"].Value as System.String;
			}
			set
			{
				Attributes["PaintCode"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MSPANT.TEX, Name:Text
		/// </summary>
		public System.String Text
		{
			get
			{
				return Attributes["Text"].Value as System.String;
			}
			set
			{
				Attributes["Text"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MSPANT.TYPE, Name:Type
		/// </summary>
		public PaintTypeEnum Type
		{
			// Unlike the three string getters, which use as and give null, this one unboxes, so a
			// null stored value throws NullReferenceException.
			get
			{
				return (PaintTypeEnum)Attributes["Type"].Value;
			}
			set
			{
				Attributes["Type"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string ModelSheet = "ModelSheet";
		
			public const string PaintCode = "PaintCode";
		
			public const string Text = "Text";
		
			public const string Type = "Type";
		}
		#endregion
	}	
}
