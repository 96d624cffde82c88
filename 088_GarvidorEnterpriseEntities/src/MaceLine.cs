/*
 * Describes one line within a MaceArea: Int32 fields Area, Guide, Side and ZoneID, a Text label
 * registered with 20, and seven Boolean flags (Blend, Chk, NewPart, Paint, Remove, Renew, Repair).
 * Every field is an attribute registered by name in the constructor and read back through its
 * matching constant. The class-level association points back to MaceArea, whose MaceLine list
 * holds these records.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "MCELIN")]
	[Association("MaceLine", "MaceArea", 1, AggregationType.None)]
	public class MaceLine : DocumentEntity
	{
		//IsNull structure

		private MaceLineIsNull	m_IsNull;
		public	MaceLineIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			// Area and ZoneID reuse the attribute names of MaceArea, but each line stores its own
			// values, and this class copies nothing from the owning area.
			AddAttributeInfo("Area", 0, typeof(Int32));
			AddAttributeInfo("Blend", 0, typeof(Boolean));
			AddAttributeInfo("Chk", 0, typeof(Boolean));
			AddAttributeInfo("Guide", 0, typeof(Int32));
			AddAttributeInfo("NewPart", 0, typeof(Boolean));
			// The seven flags are independent attributes; nothing in this class rules out any
			// combination, such as Renew and Repair both true.
			AddAttributeInfo("Paint", 0, typeof(Boolean));
			AddAttributeInfo("Remove", 0, typeof(Boolean));
			AddAttributeInfo("Renew", 0, typeof(Boolean));
			AddAttributeInfo("Repair", 0, typeof(Boolean));
			AddAttributeInfo("Side", 0, typeof(Int32));
			AddAttributeInfo("Text", 20, typeof(String));
			AddAttributeInfo("ZoneID", 0, typeof(Int32));
		}

		public MaceLine() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new MaceLineIsNull(Attributes);
		}

		//Attribute constants

		static public class Attribute
		{
			public const string Area = "Area";
			public const string Blend = "Blend";
			public const string Chk = "Chk";
			public const string Guide = "Guide";
			public const string NewPart = "NewPart";
			public const string Paint = "Paint";
			public const string Remove = "Remove";
			public const string Renew = "Renew";
			public const string Repair = "Repair";
			public const string Side = "Side";
			public const string Text = "Text";
			public const string ZoneID = "ZoneID";
		}

		//Area

		public Int32 Area
		{
			get
			{
				return (Int32)this.Attributes[Attribute.Area].Value;
			}
			set
			{
				this.Attributes[Attribute.Area].Value = value;
			}
		}

		//Blend

		public Boolean Blend
		{
			get
			{
				// Each flag getter unboxes, so a null stored value throws NullReferenceException
				// instead of returning false.
				return (Boolean)this.Attributes[Attribute.Blend].Value;
			}
			set
			{
				this.Attributes[Attribute.Blend].Value = value;
			}
		}

		//Chk

		public Boolean Chk
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.Chk].Value;
			}
			set
			{
				this.Attributes[Attribute.Chk].Value = value;
			}
		}

		//Guide

		public Int32 Guide
		{
			get
			{
				// Guide and Side are plain Int32 values; this class maps them to no enum and
				// checks no range.
				return (Int32)this.Attributes[Attribute.Guide].Value;
			}
			set
			{
				this.Attributes[Attribute.Guide].Value = value;
			}
		}

		//NewPart

		public Boolean NewPart
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.NewPart].Value;
			}
			set
			{
				this.Attributes[Attribute.NewPart].Value = value;
			}
		}

		//Paint

		public Boolean Paint
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.Paint].Value;
			}
			set
			{
				this.Attributes[Attribute.Paint].Value = value;
			}
		}

		//Remove

		public Boolean Remove
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.Remove].Value;
			}
			set
			{
				this.Attributes[Attribute.Remove].Value = value;
			}
		}

		//Renew

		public Boolean Renew
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.Renew].Value;
			}
			set
			{
				this.Attributes[Attribute.Renew].Value = value;
			}
		}

		//Repair

		public Boolean Repair
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.Repair].Value;
			}
			set
			{
				this.Attributes[Attribute.Repair].Value = value;
			}
		}

		//Side

		public Int32 Side
		{
			get
			{
				return (Int32)this.Attributes[Attribute.Side].Value;
			}
			set
			{
				this.Attributes[Attribute.Side].Value = value;
			}
		}

		//Text

		public String Text
		{
			get
			{
				// Text reads back as null when the stored value is null or not a string, since the
				// getter uses as rather than a cast.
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
				// Like Area, ZoneID must hold a boxed Int32; any other numeric type throws
				// InvalidCastException on read.
				return (Int32)this.Attributes[Attribute.ZoneID].Value;
			}
			set
			{
				this.Attributes[Attribute.ZoneID].Value = value;
			}
		}
	}
}
