/*
 * Defines the abstract base for checks recorded against a vehicle, with four shared attributes:
 * Name, Note, Required and a VehicleCheckEnum VCType. It cannot be created directly. Constructing
 * VC_Lookup, VC_StringDesc or VC_Tyre runs this constructor, which registers these attributes
 * before building the VehicleCheckIsNull wrapper.
 */
using System;
using System.Xml.Schema;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The association points back to Vehicle, mirroring the VehicleCheck list declared on Vehicle.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VEHCHK")]
	[Versioned]
	[AssociationAttribute("VehicleCheck", "Vehicle", 1, AggregationType.Composition, false)]
	[HasSubClassAttribute(typeof(VC_Lookup))]
	[HasSubClassAttribute(typeof(VC_StringDesc))]
	[HasSubClassAttribute(typeof(VC_Tyre))]
	public abstract class VehicleCheck : DocumentEntity
	{
		private VehicleCheckIsNull m_IsNull;

		public VehicleCheckIsNull IsNull 
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Name", 32, typeof(string));
			base.AddAttributeInfo("Note", 32, typeof(string));
			base.AddAttributeInfo("Required", 0, typeof(bool));
			base.AddAttributeInfo("VCType", 0, typeof(VehicleCheckEnum));
		}

		public VehicleCheck() : base()
		{
			InitialiseAttributes();
			m_IsNull = new VehicleCheckIsNull(this.Attributes);
		}

		public string Name
		{
			get
			{
				return (base.Attributes["Name"].Value as string);
			}
			set
			{
				base.Attributes["Name"].Value = value;
			}
		}

		public string Note
		{
			get
			{
				return (base.Attributes["Note"].Value as string);
			}
			set
			{
				base.Attributes["Note"].Value = value;
			}
		}

		public bool Required
		{
			get
			{
				// An unboxing cast, so a null Value throws rather than reading as false.
				return (bool)base.Attributes["Required"].Value;
			}
			set
			{
				base.Attributes["Required"].Value = value;
			}
		}

		public VehicleCheckEnum VCType
		{
			get
			{
				return (VehicleCheckEnum)base.Attributes["VCType"].Value;
			}
			set
			{
				base.Attributes["VCType"].Value = value;
			}
		}

        public static class Attribute
        {
			public const string Name = "Name";
			public const string Note = "Note";
			public const string Required = "Required";
			public const string VCType = "VCType";
		}
	}
}
