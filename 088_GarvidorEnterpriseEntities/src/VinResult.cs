/*
 * Holds the stored outcome of one vehicle identification number lookup as thirteen named fields
 * kept in the base class's Attributes collection. The constructor registers each field with a size
 * and a type, then builds the IsNull helper over that same collection. Every typed property reads
 * or writes its entry by the key from the nested Attribute class. No associations are declared, so
 * the entity's link to a role is only a Guid value.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for VinResult

	[Serializable, PersistenceInfo("OBID", "VINRES", "AUDAVINSERVICE_NET")]
	public class VinResult : DocumentEntity
	{
		// properties
		private VinResultIsNull	m_IsNull;
		public VinResultIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			// Stored as a bare Guid rather than through an Association entry, so this class loads
			// nothing through it.
			AddAttributeInfo("AeebusRole_FK", 0, typeof(System.Guid));

			// The second argument is a size: this field takes eight characters, while the Guid,
			// DateTime and int fields pass 0.
			AddAttributeInfo("AssessmentNumber", 8, typeof(string));

			AddAttributeInfo("DateCreated", 0, typeof(System.DateTime));

			AddAttributeInfo("Manufacturer", 15, typeof(string));

			AddAttributeInfo("MatchType", 0, typeof(int));

			AddAttributeInfo("Model", 15, typeof(string));

			// At 400 this is the widest text field here; Manufacturer, Model, SubModel,
			// TerminalId, UserCode and Version take 15, and VIN takes 20.
			AddAttributeInfo("ModelOptions", 400, typeof(string));
      
			AddAttributeInfo("ResultCode", 0, typeof(int));

			AddAttributeInfo("SubModel", 15, typeof(string));

			AddAttributeInfo("TerminalId", 15, typeof(string));

			AddAttributeInfo("UserCode", 15, typeof(string));

			AddAttributeInfo("Version", 15, typeof(string));

			AddAttributeInfo("VIN", 20, typeof(string));
		}

		// constructor
		public VinResult()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes, so the collection handed to the IsNull helper
			// already holds every registered field.
			m_IsNull		= new VinResultIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			/// <summary>
			/// Each constant must match, character for character, the name passed to
			/// AddAttributeInfo, because the properties look entries up by these keys.
			/// </summary>
			public const string AeebusRole_FK = "AeebusRole_FK";

			public const string AssessmentNumber = "AssessmentNumber";

			public const string DateCreated = "DateCreated";

			public const string Manufacturer = "Manufacturer";

			public const string MatchType = "MatchType";

			public const string Model = "Model";

			public const string ModelOptions = "ModelOptions";

			public const string ResultCode = "ResultCode";

			public const string SubModel = "SubModel";

			public const string TerminalId = "TerminalId";

			public const string UserCode = "UserCode";

			public const string Version = "Version";

			public const string VIN = "VIN";
		}

		public System.Guid AeebusRole_FK
		{
			// This is an unboxing cast, so a null stored value throws rather than giving
			// Guid.Empty; check IsNull before reading a row that may lack it.
			get { return (System.Guid)Attributes[Attribute.AeebusRole_FK].Value; }
			set	{ Attributes[Attribute.AeebusRole_FK].Value = value; }
		}

		public string AssessmentNumber
		{
			// The as-cast gives null for an unset value instead of throwing, unlike the Guid,
			// DateTime and int properties.
			get { return Attributes[Attribute.AssessmentNumber].Value as string; }
			set	{ Attributes[Attribute.AssessmentNumber].Value = value; }
		}

		public System.DateTime DateCreated
		{
			get { return (System.DateTime)Attributes[Attribute.DateCreated].Value; }
			set	{ Attributes[Attribute.DateCreated].Value = value; }
		}

		public string Manufacturer
		{
			get { return Attributes[Attribute.Manufacturer].Value as string; }
			set	{ Attributes[Attribute.Manufacturer].Value = value; }
		}

		public int MatchType
		{
			get { return (int)Attributes[Attribute.MatchType].Value; }
			set	{ Attributes[Attribute.MatchType].Value = value; }
		}

		public string Model
		{
			get { return Attributes[Attribute.Model].Value as string; }
			set	{ Attributes[Attribute.Model].Value = value; }
		}

		public string ModelOptions
		{
			get { return Attributes[Attribute.ModelOptions].Value as string; }
			set	{ Attributes[Attribute.ModelOptions].Value = value; }
		}

		public int ResultCode
		{
			get { return (int)Attributes[Attribute.ResultCode].Value; }
			set	{ Attributes[Attribute.ResultCode].Value = value; }
		}

		public string SubModel
		{
			get { return Attributes[Attribute.SubModel].Value as string; }
			set	{ Attributes[Attribute.SubModel].Value = value; }
		}

		public string TerminalId
		{
			get { return Attributes[Attribute.TerminalId].Value as string; }
			set	{ Attributes[Attribute.TerminalId].Value = value; }
		}

		public string UserCode
		{
			get { return Attributes[Attribute.UserCode].Value as string; }
			set	{ Attributes[Attribute.UserCode].Value = value; }
		}

		public string Version
		{
			get { return Attributes[Attribute.Version].Value as string; }
			set	{ Attributes[Attribute.Version].Value = value; }
		}

		public string VIN
		{
			get { return Attributes[Attribute.VIN].Value as string; }
			set	{ Attributes[Attribute.VIN].Value = value; }
		}
	}
}
