/*
 * Holds a lookup entry made of a code, IdSGN, with two description texts, DescriptionEN and
 * DescriptionSP, all stored as strings in the base attribute collection. Its persistence info
 * carries "Recycler" as the third argument rather than the INVOICE_NET used by the invoice
 * entities. The constructor registers the three attributes before building the IsNull helper over
 * them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	#region Entity definition
	/// <summary>
	/// Simple entity for items IRSGN
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "REISGN", "Recycler")]
	public class IRSGN : DocumentEntity
	{
		#region Properties
		private IRSGNIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public IRSGNIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			// Both descriptions are registered with a size of 255 and IdSGN with 10, so the code
			// is the narrow field.
			base.AddAttributeInfo(Attribute.DescriptionEN, 255, typeof(string));
			base.AddAttributeInfo(Attribute.DescriptionSP, 255, typeof(string));
			base.AddAttributeInfo(Attribute.IdSGN, 10, typeof(string));
		}

		/// <summary>
		/// Initialises a new instance of IRSGN Class
		/// </summary>
		public IRSGN()
		{
			InitialiseAttributes();
			m_IsNull = new IRSGNIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string DescriptionEN = "DescriptionEN";
			public const string DescriptionSP = "DescriptionSP";
			public const string IdSGN = "IdSGN";
		}

		public string DescriptionEN
		{
			get
			{
				return base.Attributes[Attribute.DescriptionEN].Value as string;
			}
			set
			{
				base.Attributes[Attribute.DescriptionEN].Value = value;
			}
		}

		public string DescriptionSP
		{
			get
			{
				return base.Attributes[Attribute.DescriptionSP].Value as string;
			}
			set
			{
				base.Attributes[Attribute.DescriptionSP].Value = value;
			}
		}

		public string IdSGN
		{
			get
			{
				// The as-cast makes an unset IdSGN read as null instead of throwing, and the two
				// description getters behave the same way.
				return base.Attributes[Attribute.IdSGN].Value as string;
			}
			set
			{
				base.Attributes[Attribute.IdSGN].Value = value;
			}
		}
		#endregion Public Attributes
	}
	#endregion Entity definition
}
