/*
 * Stores one block-code entry, an int code paired with a double value, on the LEGACY_NET
 * connection. Entries belong to an AFRate, which reaches them as a list. This class declares that
 * link with false as its last argument and offers no way back to the rate.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFBLCK", ConnectionName = "LEGACY_NET")]
    [Association("AFBlockCode", "AFRate", 1, AggregationType.Child, false)]
    public class AFBlockCode : DocumentEntity
    {
        private AFBlockCodeIsNull m_IsNull;

        public AFBlockCodeIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.BlockCode, 0, typeof(int));
            AddAttributeInfo(Attribute.BlockValue, 0, typeof(double));
        }

        public AFBlockCode()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new AFBlockCodeIsNull(base.Attributes);
        }

        #region Attribute Accessors
        public int BlockCode
        {
            get { return (int)Attributes[Attribute.BlockCode].Value; }
            set { Attributes[Attribute.BlockCode].Value = value; }
        }
        public double BlockValue
        {
            // Unboxing to double. A value boxed as int, such as 5, throws InvalidCastException
            // instead of reading as 5.0, so the slot must hold a double written through the
            // setter.
            get { return (double)Attributes[Attribute.BlockValue].Value; }
            set { Attributes[Attribute.BlockValue].Value = value; }
        }
        #endregion

        public static class Attribute
        {
            public const string BlockCode = "BlockCode";
            public const string BlockValue = "BlockValue";
        }
    }
}
