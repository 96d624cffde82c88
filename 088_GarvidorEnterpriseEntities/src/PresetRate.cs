/*
 * Describes a preset rate: an applicable-from date, a creation date, a description and a
 * manufacturer code, plus single links to a manufacturer record and an AFRate record. Named values
 * live in Attributes under the Attribute keys, and linked records live in Associated under the
 * Association keys. The constructor registers the values before building the IsNull wrapper over
 * them.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "PRERTE", "LEGACY_NET")]
        [Association("Manufacturer", "MANUFACTURER_AX", 1, AggregationType.Use, true)]
        [Association("PresetRate", "RateRelationship", 1, AggregationType.Use, false)]
        [Association("PresetRate", "InsurerRepairerRate", 0, AggregationType.Use, false)]
        [Association("AFRate", "AFRate", 1, AggregationType.Use, true)]
        [Association("PresetRate", "Rate", 1, AggregationType.Use, false)]
        public class PresetRate : DocumentEntity 
    {
        private PresetRateIsNull m_IsNull;

        public PresetRateIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.ApplicableFromDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.CreatedDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.Description, 128, typeof(String));
            AddAttributeInfo(Attribute.ManufCode, 3, typeof(String));
        }


        public PresetRate()
        {
            InitialiseAttributes();
            m_IsNull = new PresetRateIsNull(Attributes);
        }

        /// <summary>
        /// Only Manufacturer and AFRate get keys here. Each matches the first argument of its
        /// Association declaration, and that is how the properties below find the linked entry.
        /// </summary>
        public static class Association
        {
            public const string Manufacturer = "Manufacturer";
            public const string AFRate = "AFRate";
        }

        public static class Attribute
        {
            public const string ApplicableFromDate = "ApplicableFromDate";
            public const string CreatedDate = "CreatedDate";
            public const string Description = "Description";
            public const string ManufCode = "ManufCode";
        }

        /// <summary>
        /// Both dates unbox by direct cast, so reading one that holds no value throws instead of
        /// returning a default date.
        /// </summary>
        public DateTime ApplicableFromDate { get { return (DateTime)Attributes[Attribute.ApplicableFromDate].Value; } set { Attributes[Attribute.ApplicableFromDate].Value = value; } }
        public DateTime CreatedDate { get { return (DateTime)Attributes[Attribute.CreatedDate].Value; } set { Attributes[Attribute.CreatedDate].Value = value; } }
        /// <summary>
        /// Description is registered with width 128 and ManufCode with width 3; both read back as
        /// null when unset because they use as.
        /// </summary>
        public String Description { get { return (Attributes[Attribute.Description].Value as String); } set { Attributes[Attribute.Description].Value = value; } }
        public String ManufCode { get { return (Attributes[Attribute.ManufCode].Value as String); } set { Attributes[Attribute.ManufCode].Value = value; } }
        /// <summary>
        /// Reads and writes go through two views of one link: AsObject returns the single linked
        /// record, and the setter passes the new record to Replace on the link's list. AFRate below
        /// works the same way.
        /// </summary>
        public MANUFACTURER_AX Manufacturer { get { return (MANUFACTURER_AX)Associated[Association.Manufacturer].AsObject; } set { Associated[Association.Manufacturer].AsList.Replace(value); } }
        public AFRate AFRate { get { return (AFRate)Associated[Association.AFRate].AsObject; } set { Associated[Association.AFRate].AsList.Replace(value); } }
    }
}
