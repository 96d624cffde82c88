/*
 * Stores an area record with an Int32 area number, a Text label registered with 30 and an Int32
 * zone number. It exposes its MaceLine records as a list association, and MaceLine declares an
 * association back to MaceArea. A second association, to MaceZone, is declared on the class but
 * has no constant or property here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "MCEARA")]
	[Association("MaceLine", "MaceLine", 0, AggregationType.None, true)]
	[Association("MaceArea", "MaceZone", 1, AggregationType.None)]
	public class MaceArea : DocumentEntity
	{
		//IsNull structure

		private MaceAreaIsNull	m_IsNull;
		public	MaceAreaIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Area", 0, typeof(Int32));
			AddAttributeInfo("Text", 30, typeof(String));
			AddAttributeInfo("ZoneID", 0, typeof(Int32));
		}

		public MaceArea() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new MaceAreaIsNull(Attributes);
		}

		//Attribute constants

		static public class Association
		{
			public const string MaceLine = "MaceLine";
		}

		static public class Attribute
		{
			public const string Area = "Area";
			public const string Text = "Text";
			public const string ZoneID = "ZoneID";
		}

		//Area

		public Int32 Area
		{
			get
			{
				// Area and ZoneID are unboxed, so a null stored value throws instead of reading as
				// 0.
				return (Int32)this.Attributes[Attribute.Area].Value;
			}
			set
			{
				this.Attributes[Attribute.Area].Value = value;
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

		//ZoneID

		public Int32 ZoneID
		{
			get
			{
				return (Int32)this.Attributes[Attribute.ZoneID].Value;
			}
			set
			{
				this.Attributes[Attribute.ZoneID].Value = value;
			}
		}

		//MaceLine

		public EntityList<MaceLine> MaceLine
		{
			get
			{
				// The list has no setter, so lines are added or removed through the returned
				// EntityList.
				return (EntityList<MaceLine>) Associated[Association.MaceLine].AsList;
			}
		}
	}
}
