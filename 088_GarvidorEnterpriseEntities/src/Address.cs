/*
 * Defines a persisted postal address record with five text lines, exterior and interior numbers, a
 * postcode, and links to a city code and a country state. Construction registers each field's key,
 * size and type in the base attribute collection and then builds the IsNull wrapper over it.
 * Properties read and write those entries by key, and the two links go through the Associated
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADDRES", "ADMIN_NET")]
	[AssociationAttribute("CityCode","CityCode",1,AggregationType.Composition, true)]
	[AssociationAttribute("CountryState","CountryState",1,AggregationType.Composition, true)]
	[AssociationAttribute("Address","MasterList_SiteId",1,AggregationType.Composition,false)]
    public class Address
    : DocumentEntity
    {
        private AddressIsNull m_IsNull;
        public AddressIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            // AddressLine1 is registered with 500 characters, while AddressLine2 through
            // AddressLine5 take 80 each. The Int32 number fields take size 0.
            AddAttributeInfo("AddressLine1", 500, typeof(String));
            AddAttributeInfo("AddressLine2", 80, typeof(String));
            AddAttributeInfo("AddressLine3", 80, typeof(String));
            AddAttributeInfo("AddressLine4", 80, typeof(String));
            AddAttributeInfo("AddressLine5", 80, typeof(String));
            AddAttributeInfo("NumExt", 0, typeof(Int32));
            AddAttributeInfo("NumInt", 0, typeof(Int32));
            AddAttributeInfo("PostCode", 20, typeof(String));
        }

        public Address()
        {
            InitialiseAttributes();
            m_IsNull = new AddressIsNull(this.Attributes);
        }
		
        public String AddressLine1
        {
            get { return  (Attributes["AddressLine1"].Value as String); }
            set { Attributes["AddressLine1"].Value = value; }
        }
		
        public String AddressLine2
        {
            get { return  (Attributes["AddressLine2"].Value as String); }
            set { Attributes["AddressLine2"].Value = value; }
        }
		
        public String AddressLine3
        {
            get { return  (Attributes["AddressLine3"].Value as String); }
            set { Attributes["AddressLine3"].Value = value; }
        }
		
        public String AddressLine4
        {
            get { return  (Attributes["AddressLine4"].Value as String); }
            set { Attributes["AddressLine4"].Value = value; }
        }
		
        public String AddressLine5
        {
            get { return  (Attributes["AddressLine5"].Value as String); }
            set { Attributes["AddressLine5"].Value = value; }
        }
		
        public Int32 NumExt
        {
            // Both number fields unbox the stored value, so a null or non-Int32 Value throws on
            // read rather than coming back as 0.
            get { return  ((Int32) Attributes["NumExt"].Value); }
            set { Attributes["NumExt"].Value = value; }
        }
		
        public Int32 NumInt
        {
            get { return  ((Int32) Attributes["NumInt"].Value); }
            set { Attributes["NumInt"].Value = value; }
        }
		
        public String PostCode
        {
            get { return  (Attributes["PostCode"].Value as String); }
            set { Attributes["PostCode"].Value = value; }
        }
		
        public CityCode CityCode
        {
            // Reads the single linked object through AsObject. The setter replaces the list
            // contents through AsList instead of assigning a field.
            get { return ( (CityCode) (Associated["CityCode"].AsObject) ); }
            set { Associated["CityCode"].AsList.Replace(value);}
        }
		
        public CountryState CountryState
        {
            get { return ( (CountryState) (Associated["CountryState"].AsObject) ); }
            set { Associated["CountryState"].AsList.Replace(value);}
        }
				
		#region Associations name constants

		// Associations
		public static class Association
		{
			public const string CityCode="CityCode";
			public const string CountryState="CountryState";
		}

		#endregion
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			/// <summary>
			/// These strings must stay identical to the literal keys used in InitialiseAttributes
			/// and in the properties, which repeat the text rather than using these constants.
			/// </summary>
			public const string AddressLine1="AddressLine1";
			public const string AddressLine2="AddressLine2";
			public const string AddressLine3="AddressLine3";
			public const string AddressLine4="AddressLine4";
			public const string AddressLine5="AddressLine5";
			public const string NumExt="NumExt";
			public const string NumInt="NumInt";
			public const string PostCode="PostCode";
		}
		#endregion

    }

}
