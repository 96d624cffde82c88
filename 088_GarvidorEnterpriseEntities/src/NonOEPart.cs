/*
 * Persists one part outside the original equipment range. It holds its own part number, the OE
 * part number, free-text notes and two integer maker ids. There are no declared associations, so
 * MfrID and NonOEMfrID are plain values that tie a part to manufacturer rows only when a caller
 * compares them, for example NonOEMfrID with NonOEManufacturer.NonOEMfrID. All five properties go
 * through the attribute collection by name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="NONOEP")]
	public class NonOEPart : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.NonOEPartIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.NonOEPartIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}
		#endregion
	
		#region Attribute definition
		private void InitialiseAttributes()
		{
			// MfrID and NonOEMfrID are registered as separate entries and hold independent values.
			AddAttributeInfo("MfrID", 0, typeof(System.Int32));
			AddAttributeInfo("NonOEMfrID", 0, typeof(System.Int32));
			AddAttributeInfo("NonOEPartNumber", 20, typeof(System.String));
			AddAttributeInfo("Notes", 500, typeof(System.String));
			// OEPartNumber and NonOEPartNumber are both strings registered with 20, so neither is
			// parsed or checked as a number here.
			AddAttributeInfo("OEPartNumber", 20, typeof(System.String));
		}
		#endregion

		#region Constructors
		public NonOEPart() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.NonOEPartIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:NONOEP.MFR_ID, Name:MfrID
		/// </summary>
		public System.Int32 MfrID
		{
			get
			{
				// Both integer getters unbox, so a null stored value throws
				// NullReferenceException, while the three string getters return null.
				return (System.Int32)Attributes["MfrID"].Value;
			}
			set
			{
				Attributes["MfrID"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NONOEP.NON_OEM_MFR, Name:NonOEMfrID
		/// </summary>
		public System.Int32 NonOEMfrID
		{
			get
			{
				return (System.Int32)Attributes["NonOEMfrID"].Value;
			}
			set
			{
				Attributes["NonOEMfrID"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NONOEP.NON_OEM_PART, Name:NonOEPartNumber
		/// </summary>
		public System.String NonOEPartNumber
		{
			get
			{
				return Attributes["NonOEPartNumber"].Value as System.String;
			}
			set
			{
				Attributes["NonOEPartNumber"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NONOEP.NOTES, Name:Notes
		/// </summary>
		public System.String Notes
		{
			get
			{
				return Attributes["Notes"].Value as System.String;
			}
			set
			{
				Attributes["Notes"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NONOEP.OE_PART, Name:OEPartNumber
		/// </summary>
		public System.String OEPartNumber
		{
			get
			{
				return Attributes["OEPartNumber"].Value as System.String;
			}
			set
			{
				Attributes["OEPartNumber"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string MfrID = "MfrID";
		
			public const string NonOEMfrID = "NonOEMfrID";
		
			public const string NonOEPartNumber = "NonOEPartNumber";
		
			public const string Notes = "Notes";
		
			public const string OEPartNumber = "OEPartNumber";
		}
		#endregion
	}	
}
