/*
 * Defines a versioned VehicleCheck subclass with five attributes: Axle and TyreIndex as int,
 * Condition and Position as string, and TreadDepth as double. InitialiseAttributes registers all
 * five along with the root entity type. The constructor then builds IsNull over the populated
 * Attributes collection, and each property reads or writes its entry by key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "VCLLKP")]
	[Versioned()]
	public class VC_Tyre : VehicleCheck
	{

		private VC_TyreIsNull m_IsNull;
		public VC_TyreIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes()
		{
			// The second argument is 0 for the int and double entries, and 32 or 8 for the two
			// strings.
			base.AddAttributeInfo("Axle",(int)(0),typeof(int));
			base.AddAttributeInfo("Condition",(int)(32),typeof(string));
			base.AddAttributeInfo("Position",(int)(8),typeof(string));
			base.AddAttributeInfo("TreadDepth",(int)(0),typeof(double));
			base.AddAttributeInfo("TyreIndex",(int)(0),typeof(int));

			base.SetRootEntityType(typeof(VehicleCheck));

		}
		
		//Constructor
		public VC_Tyre()
		{
			InitialiseAttributes();
			m_IsNull = new VC_TyreIsNull(base.Attributes);
		}


		public int Axle
		{
			get { return (int)(Attributes["Axle"].Value); }
			set { Attributes["Axle"].Value = value; }
		}

		public string Condition
		{
			get { return Attributes["Condition"].Value as string; }
			set { Attributes["Condition"].Value = value; }
		}

		public string Position
		{
			get { return Attributes["Position"].Value as string; }
			set { Attributes["Position"].Value = value; }
		}

		public double TreadDepth
		{
			// Unboxing needs a boxed double, so a stored int 3 throws InvalidCastException and a
			// null throws NullReferenceException.
			get { return (double)(Attributes["TreadDepth"].Value); }
			set { Attributes["TreadDepth"].Value = value; }
		}

		public int TyreIndex
		{
			get { return (int)(Attributes["TyreIndex"].Value); }
			set { Attributes["TyreIndex"].Value = value; }
		}

		public static class Attribute
		{
			public const string Axle = "Axle";
			public const string Condition = "Condition";
			public const string Position = "Position";
			public const string TreadDepth = "TreadDepth";
			public const string TyreIndex = "TyreIndex";
			public const string Name = "Name";
			public const string Note = "Note";
			public const string Required = "Required";
			public const string VCType = "VCType";
		}
	}
}
