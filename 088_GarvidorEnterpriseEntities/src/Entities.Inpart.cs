/*
 * Declares five persistable entity types that derive from DocumentEntity and keep their values in
 * the base Attributes collection rather than in fields. Construction runs in a fixed order:
 * InitialiseAttributes registers each attribute name with a length and a CLR type, and then an
 * IsNull companion is built over the populated collection. Typed properties read and write
 * Attributes[name].Value under the same string keys, and a nested Attribute class repeats those
 * keys as constants. Class-level attributes link the types by name: INP_SUPPLIER composes lists of
 * invoices, phones and items, INP_PHONE points back to INP_SUPPLIER, and the other types name
 * INP_ORDER.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region Entity-INP_SINISTER
    /// <summary>
    /// Represents entity INP_SINISTER (sinistro)
    /// </summary>
    [PersistenceInfo("OBID", "INPSNT", "Inpart")]
    [AssociationAttribute("INP_SINISTER", "INP_ORDER",1)]
    [Serializable]
    public class INP_SINISTER : DocumentEntity
    {
        #region IsNull support
    
        /// <summary>
        /// Each entity also has an IsNull property. IsNull provides a quick way to determine whether an attribute is 
        /// null or not. 
        /// </summary>
        private INP_SINISTERIsNull m_IsNull;
        /// <summary>
        /// Returns the companion created in the constructor. m_IsNull is assigned nowhere else in
        /// this class, so every call returns the same instance for the life of the entity.
        /// </summary>
        public INP_SINISTERIsNull IsNull { get { return m_IsNull; } }
    
        #endregion     
    
        #region Attributes
    
        /// <summary>
        /// This function initialises each attribute. It includes the name of the attribute, the length and the type of 
        /// each attribute
        /// </summary>
        private void InitialiseAttributes() 
        {
            // Each registration pairs a key with a length and a type, and every key must match the
            // one used by its property below. For example, Assessment is registered as a string of
            // length 30 and read back through Attributes["Assessment"], so renaming it here alone
            // would break that property's lookup.
            base.AddAttributeInfo("Assessment", 30, typeof (string));
            base.AddAttributeInfo("Branch_Id", 10, typeof (string));
            base.AddAttributeInfo("Branch_Name", 50, typeof (string));
            base.AddAttributeInfo("Branch_RFC", 20, typeof (string));
            base.AddAttributeInfo("CaseNumberField", 20, typeof (string));
            base.AddAttributeInfo("CustomerIdForBodyShop", 20, typeof (string));
            base.AddAttributeInfo("CustomerIdForInsurance", 20, typeof (string));
            base.AddAttributeInfo("Insurance_Id", 10, typeof (string));
            base.AddAttributeInfo("Insurance_IMGI_Code", 10, typeof (string));
            base.AddAttributeInfo("Insurance_IMGI_Name", 50, typeof (string));
            base.AddAttributeInfo("Insurance_Name", 50, typeof (string));
            base.AddAttributeInfo("Insurance_RFC", 20, typeof (string));
            base.AddAttributeInfo("Insured_Name", 50, typeof (string));
            base.AddAttributeInfo("Insured_RFC", 20, typeof (string));
            // IsThird is the only non-string attribute of this entity, and like every value-type
            // attribute in this file it is registered with a length of 0.
            base.AddAttributeInfo("IsThird", 0, typeof (bool));
            base.AddAttributeInfo("Policy", 15, typeof (string));
            base.AddAttributeInfo("Third_Name", 50, typeof (string));
            base.AddAttributeInfo("Third_RFC", 20, typeof (string));
            base.AddAttributeInfo("Wan", 20, typeof (string));
        }

        /// <summary>
        /// The constructor must register the attributes before the IsNull companion is created,
        /// because the companion is handed the Attributes collection and the property accessors
        /// assume every key exists.
        /// </summary>
        public INP_SINISTER()
        {
            InitialiseAttributes();
            // At this point the collection passed in already holds all nineteen keys registered
            // above, from Assessment through Wan.
            m_IsNull = new INP_SINISTERIsNull(Attributes);
        }
    
        /// <summary>
        /// All of attributes on the entity are accessed by properties. This ensures that callers will always
        /// get the correct value from the underlying attribute, and that the correct type is returned.
        /// </summary>

        public string Assessment
        {
            // The getter uses 'as string', so a null Value, or a Value holding a non-string, comes
            // back as null instead of throwing. The same holds for every string property in this
            // file.
            get { return (Attributes["Assessment"].Value as string); }
            // The setter stores the object unchanged and does not check it against the registered
            // length of 30. The other setters in this file behave the same way.
            set { Attributes["Assessment"].Value= value; } 
        }

        public string Branch_Id
        {
            get { return (Attributes["Branch_Id"].Value as string); }
            set { Attributes["Branch_Id"].Value= value; } 
        }

        public string Branch_Name
        {
            get { return (Attributes["Branch_Name"].Value as string); }
            set { Attributes["Branch_Name"].Value= value; } 
        }

        public string Branch_RFC
        {
            get { return (Attributes["Branch_RFC"].Value as string); }
            set { Attributes["Branch_RFC"].Value= value; } 
        }

        public string CaseNumberField
        {
            get { return (Attributes["CaseNumberField"].Value as string); }
            set { Attributes["CaseNumberField"].Value= value; } 
        }

        public string CustomerIdForBodyShop
        {
            get { return (Attributes["CustomerIdForBodyShop"].Value as string); }
            set { Attributes["CustomerIdForBodyShop"].Value= value; } 
        }

        public string CustomerIdForInsurance
        {
            get { return (Attributes["CustomerIdForInsurance"].Value as string); }
            set { Attributes["CustomerIdForInsurance"].Value= value; } 
        }

        public string Insurance_Id
        {
            get { return (Attributes["Insurance_Id"].Value as string); }
            set { Attributes["Insurance_Id"].Value= value; } 
        }

        public string Insurance_IMGI_Code
        {
            get { return (Attributes["Insurance_IMGI_Code"].Value as string); }
            set { Attributes["Insurance_IMGI_Code"].Value= value; } 
        }

        public string Insurance_IMGI_Name
        {
            get { return (Attributes["Insurance_IMGI_Name"].Value as string); }
            set { Attributes["Insurance_IMGI_Name"].Value= value; } 
        }

        public string Insurance_Name
        {
            get { return (Attributes["Insurance_Name"].Value as string); }
            set { Attributes["Insurance_Name"].Value= value; } 
        }

        public string Insurance_RFC
        {
            get { return (Attributes["Insurance_RFC"].Value as string); }
            set { Attributes["Insurance_RFC"].Value= value; } 
        }

        public string Insured_Name
        {
            get { return (Attributes["Insured_Name"].Value as string); }
            set { Attributes["Insured_Name"].Value= value; } 
        }

        public string Insured_RFC
        {
            get { return (Attributes["Insured_RFC"].Value as string); }
            set { Attributes["Insured_RFC"].Value= value; } 
        }

        public bool  IsThird
        {
            // Unlike the string getters, this cast unboxes Value directly. A null Value throws
            // NullReferenceException, and a boxed value of any type other than bool throws
            // InvalidCastException.
            get { return (bool)(Attributes["IsThird"].Value); }
            set { Attributes["IsThird"].Value= value; } 
        }

        public string Policy
        {
            get { return (Attributes["Policy"].Value as string); }
            set { Attributes["Policy"].Value= value; } 
        }

        public string Third_Name
        {
            get { return (Attributes["Third_Name"].Value as string); }
            set { Attributes["Third_Name"].Value= value; } 
        }

        public string Third_RFC
        {
            get { return (Attributes["Third_RFC"].Value as string); }
            set { Attributes["Third_RFC"].Value= value; } 
        }

        public string Wan
        {
            get { return (Attributes["Wan"].Value as string); }
            set { Attributes["Wan"].Value= value; } 
        }

        #endregion     
        /// <summary>
        /// Each constant equals the key used in InitialiseAttributes and in its property. Callers
        /// that address attributes by name, for example Attributes[INP_SINISTER.Attribute.Policy],
        /// depend on all three spellings staying identical.
        /// </summary>
        public static class Attribute
        {
            public const string Assessment = "Assessment";
            public const string Branch_Id = "Branch_Id";
            public const string Branch_Name = "Branch_Name";
            public const string Branch_RFC = "Branch_RFC";
            public const string CaseNumberField = "CaseNumberField";
            public const string CustomerIdForBodyShop = "CustomerIdForBodyShop";
            public const string CustomerIdForInsurance = "CustomerIdForInsurance";
            public const string Insurance_Id = "Insurance_Id";
            public const string Insurance_IMGI_Code = "Insurance_IMGI_Code";
            public const string Insurance_IMGI_Name = "Insurance_IMGI_Name";
            public const string Insurance_Name = "Insurance_Name";
            public const string Insurance_RFC = "Insurance_RFC";
            public const string Insured_Name = "Insured_Name";
            public const string Insured_RFC = "Insured_RFC";
            public const string IsThird = "IsThird";
            public const string Policy = "Policy";
            public const string Third_Name = "Third_Name";
            public const string Third_RFC = "Third_RFC";
            public const string Wan = "Wan";
        }
    }
    #endregion
    
    #region Entity-INP_SUPPLIER
    /// <summary>
    /// Represents entity INP_SUPPLIER (fornecedor)
    /// </summary>
    [PersistenceInfo("OBID", "INPSPP", "Inpart")]
    [AssociationAttribute("INP_INVOICE", "INP_INVOICE", 0, AggregationType.Composition, true)]
    [AssociationAttribute("INP_PHONE", "INP_PHONE", 0, AggregationType.Composition, true)]
    [AssociationAttribute("INP_ITEM", "INP_ITEM", 0, AggregationType.Composition, true)]
    [AssociationAttribute("INP_SUPPLIER", "INP_ORDER", 1, AggregationType.Composition, false)]
    [Serializable]
    public class INP_SUPPLIER : DocumentEntity
    {
        #region IsNull support
    
        /// <summary>
        /// Built once in the constructor over this entity's Attributes collection and exposed
        /// read-only through IsNull.
        /// </summary>
        private INP_SUPPLIERIsNull m_IsNull;
        public INP_SUPPLIERIsNull IsNull { get { return m_IsNull; } }
    
        #endregion     
    
        #region Attributes
    
    
        /// <summary>
        /// Registers seventeen attributes. Supplier_Code is the only one that is not a string. The
        /// fax number is split into three keys of lengths 5, 10 and 5, and ZipCode is also capped
        /// at length 5.
        /// </summary>
        private void InitialiseAttributes() 
        {
            base.AddAttributeInfo("Address", 50, typeof (string));
            base.AddAttributeInfo("CDDistribuidora", 20, typeof (string));
            base.AddAttributeInfo("City", 30, typeof (string));
            base.AddAttributeInfo("Email", 50, typeof (string));
            base.AddAttributeInfo("Fax_DDD", 5, typeof (string));
            base.AddAttributeInfo("Fax_Number", 10, typeof (string));
            base.AddAttributeInfo("Fax_Ramal", 5, typeof (string));
            base.AddAttributeInfo("IMGI_Code", 10, typeof (string));
            base.AddAttributeInfo("IMGI_Name", 50, typeof (string));
            base.AddAttributeInfo("Name", 50, typeof (string));
            base.AddAttributeInfo("Neighborhood", 50, typeof (string));
            base.AddAttributeInfo("RFC", 20, typeof (string));
            base.AddAttributeInfo("State", 30, typeof (string));
            base.AddAttributeInfo("SuppIntegrationCode", 30, typeof (string));
            // Registered as an int with length 0, which matches the convention used for the other
            // value-type attributes in this file.
            base.AddAttributeInfo("Supplier_Code", 0, typeof (int));
            base.AddAttributeInfo("Supplier_Type", 5, typeof (string));
            base.AddAttributeInfo("ZipCode", 5, typeof (string));
        }

        /// <summary>
        /// Uses the same order as the other constructors: register the attributes first, then wrap
        /// the filled collection in the IsNull companion.
        /// </summary>
        public INP_SUPPLIER()
        {
            InitialiseAttributes();
            m_IsNull = new INP_SUPPLIERIsNull(Attributes);
        }
    
        public string Address
        {
            get { return (Attributes["Address"].Value as string); }
            set { Attributes["Address"].Value= value; } 
        }

        public string CDDistribuidora
        {
            get { return (Attributes["CDDistribuidora"].Value as string); }
            set { Attributes["CDDistribuidora"].Value= value; } 
        }

        public string City
        {
            get { return (Attributes["City"].Value as string); }
            set { Attributes["City"].Value= value; } 
        }

        public string Email
        {
            get { return (Attributes["Email"].Value as string); }
            set { Attributes["Email"].Value= value; } 
        }

        public string Fax_DDD
        {
            get { return (Attributes["Fax_DDD"].Value as string); }
            set { Attributes["Fax_DDD"].Value= value; } 
        }

        public string Fax_Number
        {
            get { return (Attributes["Fax_Number"].Value as string); }
            set { Attributes["Fax_Number"].Value= value; } 
        }

        public string Fax_Ramal
        {
            get { return (Attributes["Fax_Ramal"].Value as string); }
            set { Attributes["Fax_Ramal"].Value= value; } 
        }

        public string IMGI_Code
        {
            get { return (Attributes["IMGI_Code"].Value as string); }
            set { Attributes["IMGI_Code"].Value= value; } 
        }

        public string IMGI_Name
        {
            get { return (Attributes["IMGI_Name"].Value as string); }
            set { Attributes["IMGI_Name"].Value= value; } 
        }

        public string Name
        {
            get { return (Attributes["Name"].Value as string); }
            set { Attributes["Name"].Value= value; } 
        }

        public string Neighborhood
        {
            get { return (Attributes["Neighborhood"].Value as string); }
            set { Attributes["Neighborhood"].Value= value; } 
        }

        public string RFC
        {
            get { return (Attributes["RFC"].Value as string); }
            set { Attributes["RFC"].Value= value; } 
        }

        public string State
        {
            get { return (Attributes["State"].Value as string); }
            set { Attributes["State"].Value= value; } 
        }

        public string SuppIntegrationCode
        {
            get { return (Attributes["SuppIntegrationCode"].Value as string); }
            set { Attributes["SuppIntegrationCode"].Value= value; } 
        }

        public int Supplier_Code
        {
            // Unboxes Value straight to int, so a null or non-int Value throws instead of yielding
            // a default such as 0.
            get { return (int)(Attributes["Supplier_Code"].Value); }
            set { Attributes["Supplier_Code"].Value= value; } 
        }

        public string Supplier_Type
        {
            get { return (Attributes["Supplier_Type"].Value as string); }
            set { Attributes["Supplier_Type"].Value= value; } 
        }

        public string ZipCode
        {
            get { return (Attributes["ZipCode"].Value as string); }
            set { Attributes["ZipCode"].Value= value; } 
        }

        #endregion     
    
        /// <summary>
        /// Each list is looked up in base.Associated by the same name given first in the matching
        /// AssociationAttribute on this class. The result of AsList is cast explicitly, so if it is
        /// not an EntityList of the expected type the getter throws InvalidCastException.
        /// </summary>
        public EntityList<INP_INVOICE> INP_INVOICE { get { return (EntityList<INP_INVOICE>)base.Associated["INP_INVOICE"].AsList; } }
        /// <summary>
        /// The key INP_PHONE matches the composition declared on this class. INP_PHONE itself
        /// declares the reverse association toward INP_SUPPLIER.
        /// </summary>
        public EntityList<INP_PHONE> INP_PHONE { get { return (EntityList<INP_PHONE>)base.Associated["INP_PHONE"].AsList; } }
        /// <summary>
        /// Follows the same pattern as the two list properties above; only the key and the element
        /// type differ.
        /// </summary>
        public EntityList<INP_ITEM> INP_ITEM { get { return (EntityList<INP_ITEM>)base.Associated["INP_ITEM"].AsList; } }
    
         /// <summary>
         /// Holds constants only for the three associations declared with 0 and true, which are the
         /// ones exposed as lists above. The association toward INP_ORDER, declared with 1 and
         /// false, has no constant and no list property.
         /// </summary>
         public static class Association
        {
            // composition associations links
            public const string INP_INVOICE = "INP_INVOICE";
            public const string INP_PHONE = "INP_PHONE";
            public const string INP_ITEM = "INP_ITEM";
        }
        
        /// <summary>
        /// Mirrors the seventeen keys registered in InitialiseAttributes. Any rename must be made
        /// here, in the registration, and in the property together.
        /// </summary>
        public static class Attribute
        {
            public const string Address = "Address";
            public const string CDDistribuidora = "CDDistribuidora";
            public const string City = "City";
            public const string Email = "Email";
            public const string Fax_DDD = "Fax_DDD";
            public const string Fax_Number = "Fax_Number";
            public const string Fax_Ramal = "Fax_Ramal";
            public const string IMGI_Code = "IMGI_Code";
            public const string IMGI_Name = "IMGI_Name";
            public const string Name = "Name";
            public const string Neighborhood = "Neighborhood";
            public const string RFC = "RFC";
            public const string State = "State";
            public const string SuppIntegrationCode = "SuppIntegrationCode";
            public const string Supplier_Code = "Supplier_Code";
            public const string Supplier_Type = "Supplier_Type";
            public const string ZipCode = "ZipCode";
        }
    }
    #endregion
    
    #region Entity-INP_VEHICLE
    /// <summary>
    /// Represents entity INP_VEHICLE (detalhe veiculo)
    /// </summary>
    [PersistenceInfo("OBID", "INPVEH", "Inpart")]
    [AssociationAttribute("INP_VEHICLE", "INP_ORDER",1)]
    [Serializable]
    public class INP_VEHICLE : DocumentEntity
    {
        #region IsNull support
    
        private INP_VEHICLEIsNull m_IsNull;
        public INP_VEHICLEIsNull IsNull { get { return m_IsNull; } }
    
        #endregion     
    
        #region Attributes
    
        /// <summary>
        /// Registers seven string attributes with their lengths, such as Vin at 17 and Brand at 15,
        /// plus Year as an int.
        /// </summary>
        private void InitialiseAttributes() 
        {
            base.AddAttributeInfo("Brand", 15, typeof (string));
            base.AddAttributeInfo("Description", 50, typeof (string));
            base.AddAttributeInfo("IMGI", 20, typeof (string));
            base.AddAttributeInfo("LicensePlate", 10, typeof (string));
            base.AddAttributeInfo("Manufacturer", 20, typeof (string));
            base.AddAttributeInfo("Model", 30, typeof (string));
            base.AddAttributeInfo("Vin", 17, typeof (string));
            // Year is the only value-type attribute of this entity, registered with length 0.
            base.AddAttributeInfo("Year", 0, typeof (int));
        }

        /// <summary>
        /// The order matches the other entities: the attributes must exist before the IsNull
        /// companion is built over them.
        /// </summary>
        public INP_VEHICLE()
        {
            InitialiseAttributes();
            // The companion receives a collection that already holds all eight keys, Brand through
            // Year.
            m_IsNull = new INP_VEHICLEIsNull(Attributes);
        }
    
        public string Brand
        {
            get { return (Attributes["Brand"].Value as string); }
            set { Attributes["Brand"].Value= value; } 
        }

        public string Description
        {
            get { return (Attributes["Description"].Value as string); }
            set { Attributes["Description"].Value= value; } 
        }

        public string IMGI
        {
            get { return (Attributes["IMGI"].Value as string); }
            set { Attributes["IMGI"].Value= value; } 
        }

        public string LicensePlate
        {
            get { return (Attributes["LicensePlate"].Value as string); }
            set { Attributes["LicensePlate"].Value= value; } 
        }

        public string Manufacturer
        {
            get { return (Attributes["Manufacturer"].Value as string); }
            set { Attributes["Manufacturer"].Value= value; } 
        }

        public string Model
        {
            get { return (Attributes["Model"].Value as string); }
            set { Attributes["Model"].Value= value; } 
        }

        public string Vin
        {
            get { return (Attributes["Vin"].Value as string); }
            set { Attributes["Vin"].Value= value; } 
        }

        public int Year
        {
            // A direct unboxing cast, so reading Year when Value is null or holds something other
            // than an int throws rather than returning 0.
            get { return (int)(Attributes["Year"].Value); }
            set { Attributes["Year"].Value= value; } 
        }

        #endregion     
        /// <summary>
        /// Its keys match the eight names used in InitialiseAttributes and in the property getters
        /// and setters above.
        /// </summary>
        public static class Attribute
        {
            public const string Brand = "Brand";
            public const string Description = "Description";
            public const string IMGI = "IMGI";
            public const string LicensePlate = "LicensePlate";
            public const string Manufacturer = "Manufacturer";
            public const string Model = "Model";
            public const string Vin = "Vin";
            public const string Year = "Year";
        }
    }
    #endregion
    
    #region Entity-INP_PHONE
    /// <summary>
    /// Represents entity INP_PHONE (telefone do fornecedor)
    /// </summary>
    [PersistenceInfo("OBID", "INPPHO", "Inpart")]
    [AssociationAttribute("INP_PHONE", "INP_SUPPLIER", 1, AggregationType.Composition, false)]
    [Serializable]
    public class INP_PHONE : DocumentEntity
    {
        #region IsNull support
    
        /// <summary>
        /// Created in the constructor and returned unchanged by IsNull.
        /// </summary>
        private INP_PHONEIsNull m_IsNull;
        public INP_PHONEIsNull IsNull { get { return m_IsNull; } }
    
        #endregion     
    
        #region Attributes
    
        /// <summary>
        /// Four attributes are registered. IdNumber is the only int, and the phone number itself is
        /// a string of length 50, with DDD and Ramal kept as separate 5-character strings.
        /// </summary>
        private void InitialiseAttributes() 
        {
            base.AddAttributeInfo("DDD", 5, typeof (string));
            // Like the other value-type attributes, IdNumber is registered with a length of 0.
            base.AddAttributeInfo("IdNumber", 0, typeof (int));
            base.AddAttributeInfo("PhoneNumber", 50, typeof (string));
            base.AddAttributeInfo("Ramal", 5, typeof (string));
        }

        /// <summary>
        /// Registering first and then building the IsNull companion keeps this entity consistent
        /// with the other four types.
        /// </summary>
        public INP_PHONE()
        {
            InitialiseAttributes();
            m_IsNull = new INP_PHONEIsNull(Attributes);
        }
    
        public string DDD
        {
            get { return (Attributes["DDD"].Value as string); }
            set { Attributes["DDD"].Value= value; } 
        }

        public int IdNumber
        {
            // Unboxes Value directly, so a null or non-int Value throws NullReferenceException or
            // InvalidCastException.
            get { return (int)(Attributes["IdNumber"].Value); }
            set { Attributes["IdNumber"].Value= value; } 
        }

        public string PhoneNumber
        {
            get { return (Attributes["PhoneNumber"].Value as string); }
            set { Attributes["PhoneNumber"].Value= value; } 
        }

        public string Ramal
        {
            get { return (Attributes["Ramal"].Value as string); }
            set { Attributes["Ramal"].Value= value; } 
        }

        #endregion     
        /// <summary>
        /// Holds the four keys registered above, which the DDD, IdNumber, PhoneNumber and Ramal
        /// properties also use.
        /// </summary>
        public static class Attribute
        {
            public const string DDD = "DDD";
            public const string IdNumber = "IdNumber";
            public const string PhoneNumber = "PhoneNumber";
            public const string Ramal = "Ramal";
        }
    }
    #endregion
    
    #region Entity-InpartProcessLog
    /// <summary>
    /// Represents entity InpartProcessLog (log do processo)
    /// </summary>
    [PersistenceInfo("OBID", "INPPRL", "Inpart")]
    [AssociationAttribute("InpartProcessLog", "INP_ORDER", 1)]
    [Serializable]
    public class InpartProcessLog : DocumentEntity
    {
        #region IsNull support
    
        /// <summary>
        /// Assigned once in the constructor and exposed through the read-only IsNull property.
        /// </summary>
        private InpartProcessLogIsNull m_IsNull;
        public InpartProcessLogIsNull IsNull { get { return m_IsNull; } }
    
        #endregion     
    
        #region Attributes
    
        /// <summary>
        /// Only two attributes are registered.
        /// </summary>
        private void InitialiseAttributes() 
        {
            // Log_Message is the only string attribute in this file registered with a length of 0.
            // Every other string here receives a positive length.
            base.AddAttributeInfo("Log_Message", 0, typeof (string));
            // Log_Time is a DateTime and, like the other value-type attributes, takes a length of
            // 0.
            base.AddAttributeInfo("Log_Time", 0, typeof (DateTime));
        }

        /// <summary>
        /// Follows the same two-step construction as every entity in this file, so both keys exist
        /// before the IsNull companion is created.
        /// </summary>
        public InpartProcessLog()
        {
            InitialiseAttributes();
            // The companion is built over a collection holding exactly Log_Message and Log_Time.
            m_IsNull = new InpartProcessLogIsNull(Attributes);
        }
    
        public string Log_Message
        {
            // Returns null when no message has been stored, since 'as string' does not throw on a
            // null Value.
            get { return (Attributes["Log_Message"].Value as string); }
            set { Attributes["Log_Message"].Value= value; } 
        }

        public DateTime Log_Time
        {
            // DateTime is a value type, so this unboxing cast throws on a null Value. Read
            // Log_Time only after a value has been assigned.
            get { return (DateTime)(Attributes["Log_Time"].Value); }
            set { Attributes["Log_Time"].Value= value; } 
        }
        #endregion     
        /// <summary>
        /// The two constants match the keys registered in InitialiseAttributes and used by the
        /// properties above.
        /// </summary>
        public static class Attribute
        {
            public const string Log_Message = "Log_Message";
            public const string Log_Time = "Log_Time";
        }
    }
    #endregion
}
