/*
 * The CourtesyCar entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "COURTE", "LEGACY_NET")]
	public class CourtesyCar : DocumentEntity
	{
		private CourtesyCarIsNull m_IsNull;
		public CourtesyCarIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Comments", 0, typeof(System.String));
			AddAttributeInfo("DateOut", 0, typeof(System.DateTime));
			AddAttributeInfo("DateReturn", 0, typeof(System.DateTime));
			AddAttributeInfo("DropOffLocation", 0, typeof(System.String));
			AddAttributeInfo("Manufacturer", 0, typeof(System.String));
			AddAttributeInfo("MileageIn", 0, typeof(System.Int32));
			AddAttributeInfo("MileageOut", 0, typeof(System.Int32));
			AddAttributeInfo("Model", 0, typeof(System.String));
			AddAttributeInfo("PickUpLocation", 0, typeof(System.String));
			AddAttributeInfo("Registration", 0, typeof(System.String));
			AddAttributeInfo("ReturnComment", 0, typeof(System.String));
			AddAttributeInfo("TBA", 0, typeof(System.Boolean));
		}

		public CourtesyCar()
		{
			InitialiseAttributes();
			m_IsNull = new CourtesyCarIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Comments = "Comments";
			public const string DateOut = "DateOut";
			public const string DateReturn = "DateReturn";
			public const string DropOffLocation = "DropOffLocation";
			public const string Manufacturer = "Manufacturer";
			public const string MileageIn = "MileageIn";
			public const string MileageOut = "MileageOut";
			public const string Model = "Model";
			public const string PickUpLocation = "PickUpLocation";
			public const string Registration = "Registration";
			public const string ReturnComment = "ReturnComment";
			public const string TBA = "TBA";
		}

		public System.String Comments
		{
			get { return Attributes["Comments"].Value as System.String; }
			set { Attributes["Comments"].Value = value; }
		}

		public System.DateTime DateOut
		{
			get { return (System.DateTime)Attributes["DateOut"].Value; }
			set { Attributes["DateOut"].Value = value; }
		}

		public System.DateTime DateReturn
		{
			get { return (System.DateTime)Attributes["DateReturn"].Value; }
			set { Attributes["DateReturn"].Value = value; }
		}

		public System.String DropOffLocation
		{
			get { return Attributes["DropOffLocation"].Value as System.String; }
			set { Attributes["DropOffLocation"].Value = value; }
		}

		public System.String Manufacturer
		{
			get { return Attributes["Manufacturer"].Value as System.String; }
			set { Attributes["Manufacturer"].Value = value; }
		}

		public System.Int32 MileageIn
		{
			get { return (System.Int32)Attributes["MileageIn"].Value; }
			set { Attributes["MileageIn"].Value = value; }
		}

		public System.Int32 MileageOut
		{
			get { return (System.Int32)Attributes["MileageOut"].Value; }
			set { Attributes["MileageOut"].Value = value; }
		}

		public System.String Model
		{
			get { return Attributes["Model"].Value as System.String; }
			set { Attributes["Model"].Value = value; }
		}

		public System.String PickUpLocation
		{
			get { return Attributes["PickUpLocation"].Value as System.String; }
			set { Attributes["PickUpLocation"].Value = value; }
		}

		public System.String Registration
		{
			get { return Attributes["Registration"].Value as System.String; }
			set { Attributes["Registration"].Value = value; }
		}

		public System.String ReturnComment
		{
			get { return Attributes["ReturnComment"].Value as System.String; }
			set { Attributes["ReturnComment"].Value = value; }
		}

		public System.Boolean TBA
		{
			get { return (System.Boolean)Attributes["TBA"].Value; }
			set { Attributes["TBA"].Value = value; }
		}
	}
}
