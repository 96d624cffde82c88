/*
 * Stores one block code value as a Double and ties it to one ValidBlockCode record and one
 * RateDetails record through Associated. The constructor registers the value in Attributes before
 * the IsNull wrapper is built.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "RATBLK", "RATESMGMT")]
        [Association("ValidBlockCode", "ValidBlockCode", 1, AggregationType.Use, true)]
        [Association("RateDetails", "RateDetails", 1, AggregationType.Use, true)]
        public class RateBlockCodes : DocumentEntity
    {
        private RateBlockCodesIsNull m_IsNull;

        public RateBlockCodesIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // The single value is a Double registered with size 0. It has no unit or range check
            // here, so any number, including a negative one, is accepted.
            AddAttributeInfo(Attribute.BlockCodeValue, 0, typeof(Double));
        }


        public RateBlockCodes()
        {
            InitialiseAttributes();
            m_IsNull = new RateBlockCodesIsNull(Attributes);
        }

        public static class Association
        {
            public const string ValidBlockCode = "ValidBlockCode";
            public const string RateDetails = "RateDetails";
        }

        public static class Attribute
        {
            public const string BlockCodeValue = "BlockCodeValue";
        }

        /// <summary>
        /// The getter unboxes by direct cast, so reading BlockCodeValue before a value is stored
        /// throws instead of returning 0.
        /// </summary>
        public Double BlockCodeValue { get { return (Double)Attributes[Attribute.BlockCodeValue].Value; } set { Attributes[Attribute.BlockCodeValue].Value = value; } }
        /// <summary>
        /// Both links follow the same pattern: AsObject reads the one linked record, and the setter
        /// passes the new record to Replace on AsList.
        /// </summary>
        public ValidBlockCode ValidBlockCode { get { return (ValidBlockCode)Associated[Association.ValidBlockCode].AsObject; } set { Associated[Association.ValidBlockCode].AsList.Replace(value); } }
        public RateDetails RateDetails { get { return (RateDetails)Associated[Association.RateDetails].AsObject; } set { Associated[Association.RateDetails].AsList.Replace(value); } }
    }
}
