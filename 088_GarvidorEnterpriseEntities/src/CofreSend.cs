/*
 * Holds a record sent to the stolen-vehicle registry, mapped through PersistenceInfo to CFRSND.
 * Only SystemName and VIN are stored as attributes, and the Assessment, COMPANY and USER links are
 * kept as associations in the DocumentEntity base. The constructor registers the two attributes
 * before building the IsNull flags, and each typed property reads or writes its slot by the same
 * name string.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities; 
	

	/// <summary>
	/// Entity Class that represents the underlying database object "CofreSend".
	/// </summary>
	[PersistenceInfo("OBID","CFRSND","COFRE_NET")]	
	[Serializable]
    [Association("Assessment", "Assessment", 1, AggregationType.Aggregation, true)]
    [Association("COMPANY", "AeeBusRole", 1, AggregationType.Aggregation, true)]
    [Association("USER", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class CofreSend : DocumentEntity
    {
		/// <summary>
		/// IsNull flags class.
		/// </summary>
		CofreSendIsNull m_IsNull;
		
		/// <summary>
		/// Access for the IsNull Flags Class.
		/// </summary>

		public new CofreSendIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}

		/// <summary>
		/// Initialises the Attributes in the base class.
		/// </summary>
		void InitialiseAttributes()
		{ 
			// These names, widths and the string type match what Cofre registers for SystemName
			// and VIN, namely 30 and 21.
			base.AddAttributeInfo(Attribute.SystemName, 30, typeof (System.String));
			base.AddAttributeInfo(Attribute.VIN, 21, typeof (System.String));
		}
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public CofreSend()
		{
			InitialiseAttributes();
			// The flags are built after registration, as in the other entities, so they are made
			// over the filled collection.
			m_IsNull = new CofreSendIsNull(base.Attributes);
        }
        /// <summary>
		/// Constant class that holds the association names.
		/// </summary>
		public new static class Association
        {
            public const string Assessment = "Assessment";
            public const string COMPANY = "COMPANY";
            public const string USER = "USER";
        } 
		/// <summary>
		/// Constant class that holds the attribute names.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string SystemName = "SystemName";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string VIN = "VIN";
		}
		/// <summary>
		/// The SystemName attribute.
		/// </summary>
		public string SystemName
		{
			get
			{
				// Returns null through the as cast when the slot holds null or a non-string.
				return base.Attributes["SystemName"].Value as string;
			}
			set
			{
				base.Attributes["SystemName"].Value = value;
			}
		}
		/// <summary>
		/// The VIN attribute.
		/// </summary>
		public string VIN
		{
			get
			{
				return base.Attributes["VIN"].Value as string;
			}
			set
			{
				base.Attributes["VIN"].Value = value;
			}
		}

		/// <summary>
		/// Many-to-Zero/One Association Assessment.
		/// </summary>        
		public Assessment Assessment
		{
			get
			{
				// Casts AsObject to Assessment. A null passes through, and an object of any other
				// type throws.
				return (Assessment)base.Associated["Assessment"].AsObject;
			}
            set
            {
                // Assignment passes the object to Replace on the list view of the Assessment slot.
                base.Associated["Assessment"].AsList.Replace(value);
            }
        }
		/// <summary>
		/// Many-to-Zero/One Association AeeBusRole.
		/// </summary>        
		public AeeBusRole COMPANY
		{
			get
			{
				return (AeeBusRole)base.Associated["COMPANY"].AsObject;
			}
            set
            {
                base.Associated["COMPANY"].AsList.Replace(value);
            }
        }
		/// <summary>
		/// Many-to-Zero/One Association AeeBusRole.
		/// </summary>        
		public AeeBusRole USER
		{
			get
			{
				// USER and COMPANY are distinct keys over the same AeeBusRole type, so the key a
				// caller uses decides which link is read or replaced.
				return (AeeBusRole)base.Associated["USER"].AsObject;
			}
            set
            {
                base.Associated["USER"].AsList.Replace(value);
            }
        }
	}
}
