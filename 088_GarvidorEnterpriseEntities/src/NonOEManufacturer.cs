/*
 * Persists a manufacturer outside the original equipment range, as a name and an integer
 * NonOEMfrID. It declares no associations. NonOEPart carries an attribute with the same name, so
 * parts relate to a maker only when a caller matches that integer value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="NONOEM")]
	public class NonOEManufacturer : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.NonOEManufacturerIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.NonOEManufacturerIsNull IsNull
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
			AddAttributeInfo("Name", 50, typeof(System.String));
			// NonOEMfrID is the only integer here and the only value a NonOEPart can match
			// against.
			AddAttributeInfo("NonOEMfrID", 0, typeof(System.Int32));
		}
		#endregion

		#region Constructors
		public NonOEManufacturer() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.NonOEManufacturerIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:NONOEM.NAM, Name:Name
		/// </summary>
		public System.String Name
		{
			get
			{
				return Attributes["Name"].Value as System.String;
			}
			set
			{
				Attributes["Name"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NONOEM.NON_OEM_MFR, Name:NonOEMfrID
		/// </summary>
		public System.Int32 NonOEMfrID
		{
			get
			{
				// This getter unboxes, so a null slot throws NullReferenceException rather than
				// reading as 0.
				return (System.Int32)Attributes["NonOEMfrID"].Value;
			}
			set
			{
				Attributes["NonOEMfrID"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string Name = "Name";
		
			public const string NonOEMfrID = "NonOEMfrID";
		}
		#endregion
	}	
}
