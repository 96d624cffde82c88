/*
 * Extends VCPart with a nullable error code and a strongly typed Parent link to another invalid
 * part, storing them in the named Attributes and Associated collections.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The two Association declarations share the Parent role and target type and differ only in
	/// the count argument and the final flag.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VCIVPR")]
	[Association("Parent", "VCInvalidPart", 1, AggregationType.Composition, true)]
	[Association("Parent", "VCInvalidPart", 0, AggregationType.Composition, false)]
	public class VCInvalidPart : VCPart
	{
		private VCInvalidPartIsNull m_IsNull;
		public VCInvalidPartIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("ErrorCode", PersistenceAttributes.CanBeNull, typeof(string));
	
			SetRootEntityType(typeof(VCPart));
		}
	
		public VCInvalidPart():base()
		{
			InitialiseAttributes();
			m_IsNull = new VCInvalidPartIsNull(Attributes);
		}
		
		public string ErrorCode
		{
			get
			{
				return Attributes["ErrorCode"].Value as string;
			}
			set
			{
				Attributes["ErrorCode"].Value = value;
			}
		}
	
		/// <summary>
		/// Provides strong typed access to the Parent association.
		/// </summary>
		public VCInvalidPart Parent
		{
			get
			{
				// The explicit cast passes null through but throws InvalidCastException if the
				// associated object is not a VCInvalidPart.
				return (VCInvalidPart)Associated["Parent"].AsObject;
			}
			set
			{
				// Setting goes through the association's list form and replaces its contents with
				// the given part.
				Associated["Parent"].AsList.Replace(value);
			}
		}
		
		public static class Association
		{
			public const string Parent = "Parent";
		}
		
		public static class Attribute
		{
			public const string ErrorCode = "ErrorCode";
			/// <summary>
			/// Only ErrorCode is registered in this class; the other names here have no
			/// registration or property in it.
			/// </summary>
			public const string GuideNumber = "GuideNumber";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RegNum = "RegNum";
			public const string RegOrder = "RegOrder";
			public const string RepairMethod = "RepairMethod";
			public const string VCStatus = "VCStatus";
		}
	}
}
