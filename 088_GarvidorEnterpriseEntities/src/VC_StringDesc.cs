/*
 * Defines a versioned VehicleCheck subclass holding one string attribute, Description, registered
 * with 150 as its second argument. The constructor registers it and the root entity type before it
 * builds IsNull over the same Attributes collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "VCSDES")]
	[Versioned()]
	public class VC_StringDesc : VehicleCheck
	{

		private VC_StringDescIsNull m_IsNull;
		public VC_StringDescIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Description",(int)(150),typeof(string));

			base.SetRootEntityType(typeof(VehicleCheck));

		}
		
		//Constructor
		public VC_StringDesc()
		{
			InitialiseAttributes();
			m_IsNull = new VC_StringDescIsNull(base.Attributes);
		}


		public string Description
		{
			// The as operator gives null instead of throwing when the entry holds no string, for
			// example a boxed int 5.
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string Note = "Note";
			public const string Required = "Required";
			public const string VCType = "VCType";
		}
	}
}
