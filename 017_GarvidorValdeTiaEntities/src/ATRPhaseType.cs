/*
 * Persistent lookup record for a work phase type: a code, a description, an enabled flag, icon
 * bytes and a rule-group key. Company-specific use of a phase type is held by ATRPhByCompany,
 * which links to this record. The phase type itself exposes no association property. The
 * constructor registers all five attributes before it builds the IsNull helper over them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRPhaseType.
	/// </summary>
	[PersistenceInfo("OBID", "ATPHTP", "ValdeTia")]
	[AssociationAttribute("ATRPhaseType", "ATRPhByCompany", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRPhaseType : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string Code = "Code"; // type: string
			public const string Description = "Description"; // type: string
			public const string Enabled = "Enabled"; // type: bool
			public const string IconContent = "IconContent"; // type: byte[]
			public const string RuleGroup_FK = "RuleGroup_FK"; // type: Guid
		} // Attribute

		private ATRPhaseTypeIsNull m_IsNull;
		public ATRPhaseTypeIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Code, 5, typeof(string));
			base.AddAttributeInfo(Attribute.Description, 80, typeof(string));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
			// The icon is a byte[] registered with 0, like the value-type attributes, so only the
			// two strings carry a non-zero second argument.
			base.AddAttributeInfo(Attribute.IconContent, 0, typeof(byte[]));
			base.AddAttributeInfo(Attribute.RuleGroup_FK, 0, typeof(Guid));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRPhaseType()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRPhaseTypeIsNull(this.Attributes);
		} // ATRPhaseType

		#endregion Constructor

		public string Code
		{
			set { Attributes[Attribute.Code].Value = value; }
			get { return Attributes[Attribute.Code].Value as string; }
		}

		public string Description
		{
			set { Attributes[Attribute.Description].Value = value; }
			get { return Attributes[Attribute.Description].Value as string; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}

		public byte[] IconContent
		{
			set { Attributes[Attribute.IconContent].Value = value; }
			// Returns null when no icon is set or when the stored value is not a byte array.
			get { return Attributes[Attribute.IconContent].Value as byte[]; }
		}

		public Guid RuleGroup_FK
		{
			set { Attributes[Attribute.RuleGroup_FK].Value = value; }
			// Unboxes to Guid, so reading an unset rule-group key throws unless IsNull is checked
			// first.
			get { return (Guid)Attributes[Attribute.RuleGroup_FK].Value; }
		}


	} // class ATRPhaseType
} // namespace
