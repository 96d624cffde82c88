/*
 * Defines a record with an Int32 MaceType, a Text label registered with 20, and its MaceZone
 * records exposed as a get-only list association. MaceArea declares its own association to
 * MaceZone.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "MCEDEF")]
	[Association("MaceZone", "MaceZone", 0, AggregationType.None, true)]
	public class MaceDef : DocumentEntity
	{
		//IsNull structure

		private MaceDefIsNull	m_IsNull;
		public	MaceDefIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			AddAttributeInfo("MaceType", 0, typeof(Int32));
			AddAttributeInfo("Text", 20, typeof(String));
		}

		public MaceDef() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new MaceDefIsNull(Attributes);
		}

		//Attribute constants

		static public class Association
		{
			public const string MaceZone = "MaceZone";
		}

		static public class Attribute
		{
			public const string MaceType = "MaceType";
			public const string Text = "Text";
		}

		//MaceType

		public Int32 MaceType
		{
			get
			{
				// The getter unboxes: a null value throws, and a stored type other than Int32
				// throws InvalidCastException.
				return (Int32)this.Attributes[Attribute.MaceType].Value;
			}
			set
			{
				this.Attributes[Attribute.MaceType].Value = value;
			}
		}

		//Text

		public String Text
		{
			get
			{
				return this.Attributes[Attribute.Text].Value as String;
			}
			set
			{
				this.Attributes[Attribute.Text].Value = value;
			}
		}

		//MaceZone

		public EntityList<MaceZone> MaceZone
		{
			get
			{
				// Zones are changed through the returned list, since the property has no setter.
				return (EntityList<MaceZone>) Associated[Association.MaceZone].AsList;
			}
		}
	}
}
