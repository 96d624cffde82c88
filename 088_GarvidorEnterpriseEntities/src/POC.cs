/*
 * Defines a versioned, serializable document entity with one typed attribute, ContactType, held in
 * the base Attributes collection. Its ContactDetail is read through the Associated collection. The
 * constructor registers the attribute first and only then builds the IsNull helper over that same
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "POCPOC")]
    [HasSubClassAttribute(typeof(DriverContact))]
    [HasSubClassAttribute(typeof(RepairerContact))]
    [AssociationAttribute("ContactDetail", "ContactDetail", 1, AggregationType.Composition, true)]
    [AssociationAttribute("POC", "Assessment", 1, AggregationType.Composition, false)]
    [Versioned]
    [Serializable]
    public class POC : DocumentEntity
    {
        private POCIsNull m_IsNull;
        public POCIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.ContactType, 0, typeof(ContactTypeEnum));
        }
        public POC()
        {
            InitialiseAttributes();
            m_IsNull = new POCIsNull(this.Attributes);
        }

        /// <summary>
        /// The getter uses an unboxing cast, so it throws if the stored Value is null or holds
        /// another type; test IsNull.ContactType before reading. The setter boxes the enum.
        /// </summary>
        public ContactTypeEnum ContactType { get { return (ContactTypeEnum)this.Attributes[Attribute.ContactType].Value; } set { this.Attributes[Attribute.ContactType].Value = value as object; } }
        /// <summary>
        /// Read-only here, and it returns null when the associated object is not a ContactDetail.
        /// </summary>
        public ContactDetail ContactDetail { get { return this.Associated[Association.ContactDetail].AsObject as ContactDetail; } }

        public static class Association
        {
            public const string ContactDetail = "ContactDetail";
        }
        
        public static class Attribute
        {
            public const string ContactType = "ContactType";
        }
    }

}
