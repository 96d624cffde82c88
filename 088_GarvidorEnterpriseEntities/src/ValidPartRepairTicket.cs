/*
 * Defines a serializable document entity with eight attributes: a Currency Amount, an int
 * GuidNumber, the bools Selected and UseTots, and the strings DescriptionText, GuidInpartNumber,
 * Status and TotCode. The constructor registers all eight before it builds IsNull over the
 * inherited Attributes collection. Each property is a typed view of the entry with the same name,
 * and the nested Attribute class repeats those eight keys as constants.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Unlike the other entities here, this class carries only Serializable, with no
	/// PersistenceInfo, Versioned or Association attribute.
	/// </summary>
	[Serializable()]
	public class ValidPartRepairTicket : DocumentEntity
	{

		private ValidPartRepairTicketIsNull m_IsNull;
		public ValidPartRepairTicketIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Amount",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("DescriptionText",(int)(200),typeof(string));
			// GuidInpartNumber is registered as a string with 200, while GuidNumber is an int, so
			// their values do not share a type.
			base.AddAttributeInfo("GuidInpartNumber",(int)(200),typeof(string));
			base.AddAttributeInfo("GuidNumber",(int)(0),typeof(int));
			base.AddAttributeInfo("Selected",(int)(0),typeof(bool));
			base.AddAttributeInfo("Status",(int)(200),typeof(string));
			base.AddAttributeInfo("TotCode",(int)(50),typeof(string));
			base.AddAttributeInfo("UseTots",(int)(0),typeof(bool));
		}
		
		//Constructor
		public ValidPartRepairTicket()
		{
			InitialiseAttributes();
			m_IsNull = new ValidPartRepairTicketIsNull(base.Attributes);
		}


		public Garvidor.Common.BaseEntities.Currency Amount
		{
			// Currency is read with a direct cast, so an entry holding any other type throws
			// InvalidCastException rather than converting.
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["Amount"].Value); }
			set { Attributes["Amount"].Value = value; }
		}

		public string DescriptionText
		{
			get { return Attributes["DescriptionText"].Value as string; }
			set { Attributes["DescriptionText"].Value = value; }
		}

		public string GuidInpartNumber
		{
			get { return Attributes["GuidInpartNumber"].Value as string; }
			set { Attributes["GuidInpartNumber"].Value = value; }
		}

		public int GuidNumber
		{
			get { return (int)(Attributes["GuidNumber"].Value); }
			set { Attributes["GuidNumber"].Value = value; }
		}

		public bool Selected
		{
			// A null entry throws when it is unboxed, so Selected must hold a stored bool before
			// it is read.
			get { return (bool)(Attributes["Selected"].Value); }
			set { Attributes["Selected"].Value = value; }
		}

		public string Status
		{
			get { return Attributes["Status"].Value as string; }
			set { Attributes["Status"].Value = value; }
		}

		public string TotCode
		{
			get { return Attributes["TotCode"].Value as string; }
			set { Attributes["TotCode"].Value = value; }
		}

		public bool UseTots
		{
			get { return (bool)(Attributes["UseTots"].Value); }
			set { Attributes["UseTots"].Value = value; }
		}

		public static class Attribute
		{
			public const string Amount = "Amount";
			public const string DescriptionText = "DescriptionText";
			public const string GuidInpartNumber = "GuidInpartNumber";
			public const string GuidNumber = "GuidNumber";
			public const string Selected = "Selected";
			public const string Status = "Status";
			public const string TotCode = "TotCode";
			public const string UseTots = "UseTots";
		}
	}
}
