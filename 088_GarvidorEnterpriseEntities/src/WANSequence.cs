/*
 * Keeps a current sequence number against a two-character country code, one entity per stored row,
 * with no associations.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WANSequence

	[Serializable, PersistenceInfo("OBID", "WANSEQ", "ADMIN_NET")]
	public class WANSequence : DocumentEntity
	{
		// properties
		private WANSequenceIsNull	m_IsNull;
		public WANSequenceIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("CountryCode", 2, typeof(string));

			// Unlike the other int fields in these files, which pass 0, this one is registered
			// with a size of 9.
			AddAttributeInfo("CurrentSequence", 9, typeof(int));
		}

		// constructor
		public WANSequence()
		{
			InitialiseAttributes();
			m_IsNull		= new WANSequenceIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string CountryCode = "CountryCode";

			public const string CurrentSequence = "CurrentSequence";
		}

		public string CountryCode
		{
			get { return Attributes[Attribute.CountryCode].Value as string; }
			set	{ Attributes[Attribute.CountryCode].Value = value; }
		}

		public int CurrentSequence
		{
			// A null box cannot be unboxed to int, so this throws on a row where the value is
			// unset; test IsNull first.
			get { return (int)Attributes[Attribute.CurrentSequence].Value; }
			set	{ Attributes[Attribute.CurrentSequence].Value = value; }
		}
	}
}
