/*
 * Holds an item type as two attribute slots: a text Description of width 50 and an integer
 * TypeCode. Both are registered in the constructor before the IsNull companion is built over the
 * same Attributes collection. The typed properties read and write those slots by the keys in the
 * nested Attribute class.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    [PersistenceInfo("OBID", "INPITY", "Inpart")]
    [Association("InpItemType", "INP_ITEM", 1, AggregationType.Composite, false)]
    public class InpItemType : DocumentEntity
    {
        InpItemTypeIsNull m_IsNull;
        public InpItemTypeIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Description, 50, typeof(string));
            AddAttributeInfo(Attribute.TypeCode, 0, typeof(System.Int32));
        }

        /// <summary>
        /// Same order as InpartPart: slots are registered before IsNull is created from Attributes.
        /// </summary>
        public InpItemType()
        {
            InitialiseAttributes();
            m_IsNull = new InpItemTypeIsNull(Attributes);
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String; }
            set { Attributes[Attribute.Description].Value = value; }
        }

        public int TypeCode
        {
            // This is an unboxing cast, unlike Description, which yields null on a mismatch. A
            // null slot throws NullReferenceException, and a value stored as anything but a boxed
            // Int32 throws InvalidCastException.
            get { return (int)Attributes[Attribute.TypeCode].Value; }
            set { Attributes[Attribute.TypeCode].Value = value; }
        }

        public static class Attribute
        {
            public const String Description = "Description";
            public const String TypeCode = "TypeCode";
        }
    }
}
