/*
 * The CvpModelOption entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CVPMOD", "LEGACY_NET")]
	[Association("CvpModelOption", "Vehicle", 1, AggregationType.Composition, false)]
	public class CvpModelOption : DocumentEntity
	{
		private CvpModelOptionIsNull m_IsNull;
		public CvpModelOptionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Ac", 0, typeof(System.String));
			AddAttributeInfo("Airbag", 0, typeof(System.String));
			AddAttributeInfo("Cabtype", 0, typeof(System.String));
			AddAttributeInfo("Cylinders", 0, typeof(System.String));
			AddAttributeInfo("Directiontype", 0, typeof(System.String));
			AddAttributeInfo("Electricelevators", 0, typeof(System.String));
			AddAttributeInfo("Enginedesc", 0, typeof(System.String));
			AddAttributeInfo("Frontbrakes", 0, typeof(System.String));
			AddAttributeInfo("Frontsuspension", 0, typeof(System.String));
			AddAttributeInfo("Fuel", 0, typeof(System.String));
			AddAttributeInfo("Interior", 0, typeof(System.String));
			AddAttributeInfo("Ndoors", 0, typeof(System.String));
			AddAttributeInfo("Passengers", 0, typeof(System.String));
			AddAttributeInfo("Potency", 0, typeof(System.String));
			AddAttributeInfo("Rearbrakes", 0, typeof(System.String));
			AddAttributeInfo("Rearsuspension", 0, typeof(System.String));
			AddAttributeInfo("Roof", 0, typeof(System.String));
			AddAttributeInfo("Stereo", 0, typeof(System.String));
			AddAttributeInfo("Sunroof", 0, typeof(System.String));
			AddAttributeInfo("Tires", 0, typeof(System.String));
			AddAttributeInfo("Traction", 0, typeof(System.String));
			AddAttributeInfo("Transmission", 0, typeof(System.String));
			AddAttributeInfo("Valves", 0, typeof(System.String));
			AddAttributeInfo("Wheelsize", 0, typeof(System.String));
			AddAttributeInfo("Wheeltype", 0, typeof(System.String));
		}

		public CvpModelOption()
		{
			InitialiseAttributes();
			m_IsNull = new CvpModelOptionIsNull(Attributes);
		}

		public static class Association
		{
			public const string CvpModelOption = "CvpModelOption";
		}

		public static class Attribute
		{
			public const string Ac = "Ac";
			public const string Airbag = "Airbag";
			public const string Cabtype = "Cabtype";
			public const string Cylinders = "Cylinders";
			public const string Directiontype = "Directiontype";
			public const string Electricelevators = "Electricelevators";
			public const string Enginedesc = "Enginedesc";
			public const string Frontbrakes = "Frontbrakes";
			public const string Frontsuspension = "Frontsuspension";
			public const string Fuel = "Fuel";
			public const string Interior = "Interior";
			public const string Ndoors = "Ndoors";
			public const string Passengers = "Passengers";
			public const string Potency = "Potency";
			public const string Rearbrakes = "Rearbrakes";
			public const string Rearsuspension = "Rearsuspension";
			public const string Roof = "Roof";
			public const string Stereo = "Stereo";
			public const string Sunroof = "Sunroof";
			public const string Tires = "Tires";
			public const string Traction = "Traction";
			public const string Transmission = "Transmission";
			public const string Valves = "Valves";
			public const string Wheelsize = "Wheelsize";
			public const string Wheeltype = "Wheeltype";
		}

		public System.String Ac
		{
			get { return Attributes["Ac"].Value as System.String; }
			set { Attributes["Ac"].Value = value; }
		}

		public System.String Airbag
		{
			get { return Attributes["Airbag"].Value as System.String; }
			set { Attributes["Airbag"].Value = value; }
		}

		public System.String Cabtype
		{
			get { return Attributes["Cabtype"].Value as System.String; }
			set { Attributes["Cabtype"].Value = value; }
		}

		public System.String Cylinders
		{
			get { return Attributes["Cylinders"].Value as System.String; }
			set { Attributes["Cylinders"].Value = value; }
		}

		public System.String Directiontype
		{
			get { return Attributes["Directiontype"].Value as System.String; }
			set { Attributes["Directiontype"].Value = value; }
		}

		public System.String Electricelevators
		{
			get { return Attributes["Electricelevators"].Value as System.String; }
			set { Attributes["Electricelevators"].Value = value; }
		}

		public System.String Enginedesc
		{
			get { return Attributes["Enginedesc"].Value as System.String; }
			set { Attributes["Enginedesc"].Value = value; }
		}

		public System.String Frontbrakes
		{
			get { return Attributes["Frontbrakes"].Value as System.String; }
			set { Attributes["Frontbrakes"].Value = value; }
		}

		public System.String Frontsuspension
		{
			get { return Attributes["Frontsuspension"].Value as System.String; }
			set { Attributes["Frontsuspension"].Value = value; }
		}

		public System.String Fuel
		{
			get { return Attributes["Fuel"].Value as System.String; }
			set { Attributes["Fuel"].Value = value; }
		}

		public System.String Interior
		{
			get { return Attributes["Interior"].Value as System.String; }
			set { Attributes["Interior"].Value = value; }
		}

		public System.String Ndoors
		{
			get { return Attributes["Ndoors"].Value as System.String; }
			set { Attributes["Ndoors"].Value = value; }
		}

		public System.String Passengers
		{
			get { return Attributes["Passengers"].Value as System.String; }
			set { Attributes["Passengers"].Value = value; }
		}

		public System.String Potency
		{
			get { return Attributes["Potency"].Value as System.String; }
			set { Attributes["Potency"].Value = value; }
		}

		public System.String Rearbrakes
		{
			get { return Attributes["Rearbrakes"].Value as System.String; }
			set { Attributes["Rearbrakes"].Value = value; }
		}

		public System.String Rearsuspension
		{
			get { return Attributes["Rearsuspension"].Value as System.String; }
			set { Attributes["Rearsuspension"].Value = value; }
		}

		public System.String Roof
		{
			get { return Attributes["Roof"].Value as System.String; }
			set { Attributes["Roof"].Value = value; }
		}

		public System.String Stereo
		{
			get { return Attributes["Stereo"].Value as System.String; }
			set { Attributes["Stereo"].Value = value; }
		}

		public System.String Sunroof
		{
			get { return Attributes["Sunroof"].Value as System.String; }
			set { Attributes["Sunroof"].Value = value; }
		}

		public System.String Tires
		{
			get { return Attributes["Tires"].Value as System.String; }
			set { Attributes["Tires"].Value = value; }
		}

		public System.String Traction
		{
			get { return Attributes["Traction"].Value as System.String; }
			set { Attributes["Traction"].Value = value; }
		}

		public System.String Transmission
		{
			get { return Attributes["Transmission"].Value as System.String; }
			set { Attributes["Transmission"].Value = value; }
		}

		public System.String Valves
		{
			get { return Attributes["Valves"].Value as System.String; }
			set { Attributes["Valves"].Value = value; }
		}

		public System.String Wheelsize
		{
			get { return Attributes["Wheelsize"].Value as System.String; }
			set { Attributes["Wheelsize"].Value = value; }
		}

		public System.String Wheeltype
		{
			get { return Attributes["Wheeltype"].Value as System.String; }
			set { Attributes["Wheeltype"].Value = value; }
		}
	}
}
