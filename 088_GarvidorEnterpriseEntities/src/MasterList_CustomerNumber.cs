/*
 * Holds one customer-number entry of the master list: four address lines, the customer number
 * itself and the DateTime it was added, all kept as named attribute values. The constructor
 * registers the six attributes and then builds IsNull over the collection, and each property reads
 * or writes one entry by its constant. Three associations are declared on the class (VirtualCode,
 * StationCode and CustomerNumber), but none has a constant or accessor here. The StationCode
 * association names Masterlist_StationCode, whose own StationCode association names this class
 * back.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MLSTCN", "ADMIN_NET")]
	[Association("VirtualCode", "CrossChargeDetail", 1, AggregationType.Aggregation, false)]
	[Association("StationCode", "Masterlist_StationCode", 1, AggregationType.Aggregation, false)]
	[Association("CustomerNumber", "MasterList_TerminalId", 1, AggregationType.Aggregation, false)]
	[Serializable]
	public class MasterList_CustomerNumber : DocumentEntity
	{
		
		#region Attributes
		#region Attribute Constants
		public static class Attribute
		{
			public const string AddressLine1 = "AddressLine1";
			public const string AddressLine2 = "AddressLine2";
			public const string AddressLine3 = "AddressLine3";
			public const string AddressLine4 = "AddressLine4";
			public const string CustomerNumber = "CustomerNumber";
			public const string DateAdded = "DateAdded";
		}
		#endregion
		private MasterList_CustomerNumberIsNull	m_IsNull;
		public MasterList_CustomerNumberIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			// The four address lines each pass 76, the customer number passes 7, and DateAdded
			// passes 0 since it is not a string.
			AddAttributeInfo(Attribute.AddressLine1, 76, typeof(string));
			AddAttributeInfo(Attribute.AddressLine2, 76, typeof(string));
			AddAttributeInfo(Attribute.AddressLine3, 76, typeof(string));
			AddAttributeInfo(Attribute.AddressLine4, 76, typeof(string));
			AddAttributeInfo(Attribute.CustomerNumber, 7, typeof(string));
			AddAttributeInfo(Attribute.DateAdded, 0, typeof(DateTime));
		}
		#endregion
		
		#region  Construction
		public MasterList_CustomerNumber()
		{
			InitialiseAttributes();
			m_IsNull = new MasterList_CustomerNumberIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public string AddressLine1
		{
			get
			{
				// Each address line is independent. Empty or null lines are stored and returned as
				// given, and null also comes back when Value is not a string.
				return (Attributes[MasterList_CustomerNumber.Attribute.AddressLine1].Value as string);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.AddressLine1].Value = value;
			}
		}
		
		//############################################################################
		
		public string AddressLine2
		{
			get
			{
				return (Attributes[MasterList_CustomerNumber.Attribute.AddressLine2].Value as string);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.AddressLine2].Value = value;
			}
		}
		
		//############################################################################
		
		public string AddressLine3
		{
			get
			{
				return (Attributes[MasterList_CustomerNumber.Attribute.AddressLine3].Value as string);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.AddressLine3].Value = value;
			}
		}
		
		//############################################################################
		
		public string AddressLine4
		{
			get
			{
				return (Attributes[MasterList_CustomerNumber.Attribute.AddressLine4].Value as string);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.AddressLine4].Value = value;
			}
		}
		
		//############################################################################
		
		public string CustomerNumber
		{
			get
			{
				// CustomerNumber is both an attribute and the name of a declared association. The
				// names do not clash here, because this property reads only Attributes.
				return (Attributes[MasterList_CustomerNumber.Attribute.CustomerNumber].Value as string);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.CustomerNumber].Value = value;
			}
		}
		
		//############################################################################
		
		public DateTime DateAdded
		{
			get
			{
				// This is an unboxing cast: a null Value throws NullReferenceException, and
				// anything other than a boxed DateTime throws InvalidCastException.
				return (DateTime)(Attributes[MasterList_CustomerNumber.Attribute.DateAdded].Value);
			}
			set
			{
				Attributes[MasterList_CustomerNumber.Attribute.DateAdded].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		#endregion
	}
}
