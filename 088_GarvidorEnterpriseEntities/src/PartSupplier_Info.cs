/*
 * Holds a part supplier's contact and address fields as string attributes of a serializable
 * document entity, plus one association to a PartSupplier. Each property reads or writes its own
 * slot in the base Attributes collection, found by the matching key in the nested Attribute class.
 * The PartSupplier property goes through the Associated collection instead. The constructor
 * registers all eleven attributes before it builds the IsNull helper over the same collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "SUPINF")]
    [AssociationAttribute("PartSupplier", "PartSupplier", 1, AggregationType.Aggregation, true)]
    [Serializable]
    public class PartSupplier_Info : DocumentEntity
    {
        private PartSupplier_InfoIsNull m_IsNull;
        public PartSupplier_InfoIsNull IsNull { get { return m_IsNull; } }
        /// <summary>
        /// Registers each key with a type and a number, and every attribute here is a string. The
        /// property indexers below look up these same constants, so each key a property uses must
        /// be registered here.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Adrress, 30, typeof(string));
            base.AddAttributeInfo(Attribute.City, 25, typeof(string));
            base.AddAttributeInfo(Attribute.Email, 30, typeof(string));
            base.AddAttributeInfo(Attribute.Fax_Number, 15, typeof(string));
            base.AddAttributeInfo(Attribute.Fax_Ramal, 5, typeof(string));
            base.AddAttributeInfo(Attribute.Neighborhood, 30, typeof(string));
            base.AddAttributeInfo(Attribute.Phone_Number, 20, typeof(string));
            base.AddAttributeInfo(Attribute.Phone_Ramal, 5, typeof(string));
            base.AddAttributeInfo(Attribute.RFC, 13, typeof(string));
            base.AddAttributeInfo(Attribute.State, 20, typeof(string));
            base.AddAttributeInfo(Attribute.Zipcode, 5, typeof(string));
        }
        public PartSupplier_Info()
        {
            InitialiseAttributes();
            m_IsNull = new PartSupplier_InfoIsNull(this.Attributes);
        }

        /// <summary>
        /// String getters use "as string", so an unset or non-string Value comes back as null
        /// instead of throwing. Setters store the string as given, null included.
        /// </summary>
        public string Adrress { get { return this.Attributes[Attribute.Adrress].Value as string; } set { this.Attributes[Attribute.Adrress].Value = value as object; } }
        public string City { get { return this.Attributes[Attribute.City].Value as string; } set { this.Attributes[Attribute.City].Value = value as object; } }
        public string Email { get { return this.Attributes[Attribute.Email].Value as string; } set { this.Attributes[Attribute.Email].Value = value as object; } }
        public string Fax_Number { get { return this.Attributes[Attribute.Fax_Number].Value as string; } set { this.Attributes[Attribute.Fax_Number].Value = value as object; } }
        public string Fax_Ramal { get { return this.Attributes[Attribute.Fax_Ramal].Value as string; } set { this.Attributes[Attribute.Fax_Ramal].Value = value as object; } }
        public string Neighborhood { get { return this.Attributes[Attribute.Neighborhood].Value as string; } set { this.Attributes[Attribute.Neighborhood].Value = value as object; } }
        public string Phone_Number { get { return this.Attributes[Attribute.Phone_Number].Value as string; } set { this.Attributes[Attribute.Phone_Number].Value = value as object; } }
        public string Phone_Ramal { get { return this.Attributes[Attribute.Phone_Ramal].Value as string; } set { this.Attributes[Attribute.Phone_Ramal].Value = value as object; } }
        public string RFC { get { return this.Attributes[Attribute.RFC].Value as string; } set { this.Attributes[Attribute.RFC].Value = value as object; } }
        public string State { get { return this.Attributes[Attribute.State].Value as string; } set { this.Attributes[Attribute.State].Value = value as object; } }
        public string Zipcode { get { return this.Attributes[Attribute.Zipcode].Value as string; } set { this.Attributes[Attribute.Zipcode].Value = value as object; } }
        /// <summary>
        /// The getter returns null when the associated object is not a PartSupplier. The setter
        /// does not add to the association but replaces its content with the given entity through
        /// AsList.Replace.
        /// </summary>
        public PartSupplier PartSupplier { get { return this.Associated[Association.PartSupplier].AsObject as PartSupplier; } set { this.Associated[Association.PartSupplier].AsList.Replace(value as DocumentEntity); } }

        public static class Association
        {
            public const string PartSupplier = "PartSupplier";
        }
        
        /// <summary>
        /// Inside this class the name Attribute means this nested class, not System.Attribute,
        /// which is how the keys above resolve. Each key's text matches its property name,
        /// including the spelling Adrress, so lookups stay consistent only while both go through
        /// these constants.
        /// </summary>
        public static class Attribute
        {
            public const string Adrress = "Adrress";
            public const string City = "City";
            public const string Email = "Email";
            public const string Fax_Number = "Fax_Number";
            public const string Fax_Ramal = "Fax_Ramal";
            public const string Neighborhood = "Neighborhood";
            public const string Phone_Number = "Phone_Number";
            public const string Phone_Ramal = "Phone_Ramal";
            public const string RFC = "RFC";
            public const string State = "State";
            public const string Zipcode = "Zipcode";
        }
    }

}
