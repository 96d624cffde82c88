/*
 * Persists one observed repair time: an element time as a double, plus the panel, part and work
 * type it applies to. Two Dummy-named fields are mapped by their property docs to the creation
 * columns. Each value is read and written by name in the attribute collection. The DateTime,
 * Double and WorkTypeEnum values are unboxed on read, while the three reference fields are
 * strings. No associations are declared, so a panel or part is tied to other records only by its
 * reference string.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="ATOBSO", GroupName="LEGACY_NET")]
	public class ObservedOccurrence : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.ObservedOccurrenceIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.ObservedOccurrenceIsNull IsNull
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
			AddAttributeInfo("DummyDate", 0, typeof(System.DateTime));
			AddAttributeInfo("DummyRef", 6, typeof(System.String));
			AddAttributeInfo("ElementTime", 0, typeof(System.Double));
			AddAttributeInfo("PanelRef", 6, typeof(System.String));
			AddAttributeInfo("PartRef", 6, typeof(System.String));
			// WrkRef holds a WorkTypeEnum while PanelRef and PartRef hold strings, so the three
			// references are matched by different types.
			AddAttributeInfo("WrkRef", 0, typeof(WorkTypeEnum));
		}
		#endregion

		#region Constructors
		public ObservedOccurrence() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.ObservedOccurrenceIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:ATOBSO.CREATE_DATE, Name:DummyDate
		/// </summary>
		public System.DateTime DummyDate
		{
			get
			{
				// DateTime is a value type, so a null slot makes this cast throw
				// NullReferenceException; there is no DateTime.MinValue fallback.
				return (System.DateTime)Attributes["DummyDate"].Value;
			}
			set
			{
				Attributes["DummyDate"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:ATOBSO.CREATE, Name:DummyRef
		/// </summary>
		public System.String DummyRef
		{
			get
			{
				return Attributes["DummyRef"].Value as System.String;
			}
			set
			{
				Attributes["DummyRef"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:ATOBSO."TMP_N1 (0, 2)", Name:ElementTime
		/// </summary>
		public System.Double ElementTime
		{
			get
			{
				// The value is read back by unboxing to Double; the setter checks nothing, so NaN
				// or negative values are stored as given.
				return (System.Double)Attributes["ElementTime"].Value;
			}
			set
			{
				Attributes["ElementTime"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:ATOBSO.PANEL, Name:PanelRef
		/// </summary>
		public System.String PanelRef
		{
			get
			{
				// PanelRef, PartRef and DummyRef use as, so an unset slot reads as null instead of
				// throwing.
				return Attributes["PanelRef"].Value as System.String;
			}
			set
			{
				Attributes["PanelRef"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:ATOBSO.PART, Name:PartRef
		/// </summary>
		public System.String PartRef
		{
			get
			{
				return Attributes["PartRef"].Value as System.String;
			}
			set
			{
				Attributes["PartRef"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:ATOBSO.WRK_TYPE, Name:WrkRef
		/// </summary>
		public WorkTypeEnum WrkRef
		{
			get
			{
				// The cast returns the stored value as WorkTypeEnum. A null slot throws, and a
				// numeric value not named in the enum comes back as it is, since C# enums accept
				// any value of their underlying type.
				return (WorkTypeEnum)Attributes["WrkRef"].Value;
			}
			set
			{
				Attributes["WrkRef"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string DummyDate = "DummyDate";
		
			public const string DummyRef = "DummyRef";
		
			public const string ElementTime = "ElementTime";
		
			public const string PanelRef = "PanelRef";
		
			public const string PartRef = "PartRef";
		
			public const string WrkRef = "WrkRef";
		}
		#endregion
	}	
}
