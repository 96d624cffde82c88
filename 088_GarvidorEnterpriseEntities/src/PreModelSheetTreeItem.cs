/*
 * Holds one entry of a vehicle model sheet tree as a set of named, typed values: manufacturer,
 * model, body, model-date position, sheet reference and vehicle type. The constructor registers
 * every value under a constant key from the nested Attribute class. It then wraps the filled
 * Attributes collection in an IsNull helper. Each property reads and writes that collection
 * through the same key, so the class keeps no state of its own besides the helper.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "MSPMST", "Editorial")]
        public class PreModelSheetTreeItem : DocumentEntity 
    {
        /// <summary>
        /// Built once in the constructor and never reassigned; the getter below hands out this same
        /// instance, which was given the entity's Attributes collection.
        /// </summary>
        private PreModelSheetTreeItemIsNull m_IsNull;

        public PreModelSheetTreeItemIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Registers each key with its .NET type and a size. Strings carry a width, such as 2 for
        /// ManufacturerCode or 4 for ModelSheet, while numeric and enum entries pass 0. A property
        /// whose key is not registered here has nothing to read in Attributes.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.BodyCode, 0, typeof(Int32));
            AddAttributeInfo(Attribute.BodyDescription, 255, typeof(String));
            AddAttributeInfo(Attribute.ManufacturerCode, 2, typeof(String));
            AddAttributeInfo(Attribute.ManufacturerDescription, 255, typeof(String));
            AddAttributeInfo(Attribute.ManufPKey, 0, typeof(Int32));
            AddAttributeInfo(Attribute.MDatesPosition, 0, typeof(Int32));
            AddAttributeInfo(Attribute.ModelCode, 0, typeof(Int32));
            AddAttributeInfo(Attribute.ModelDatesDescription, 255, typeof(String));
            AddAttributeInfo(Attribute.ModelDescription, 255, typeof(String));
            AddAttributeInfo(Attribute.ModelSheet, 4, typeof(String));
            AddAttributeInfo(Attribute.VehicleType, 0, typeof(LookupVehicleTypeEnum));
        }


        /// <summary>
        /// Registration has to come first so that the Attributes collection handed to the IsNull
        /// wrapper already holds every key.
        /// </summary>
        public PreModelSheetTreeItem()
        {
            InitialiseAttributes();
            m_IsNull = new PreModelSheetTreeItemIsNull(Attributes);
        }

        /// <summary>
        /// Each key equals its property's name and is used both at registration and on every get
        /// and set, so changing one string changes the key in both places at once.
        /// </summary>
        public static class Attribute
        {
            public const string BodyCode = "BodyCode";
            public const string BodyDescription = "BodyDescription";
            public const string ManufacturerCode = "ManufacturerCode";
            public const string ManufacturerDescription = "ManufacturerDescription";
            public const string ManufPKey = "ManufPKey";
            public const string MDatesPosition = "MDatesPosition";
            public const string ModelCode = "ModelCode";
            public const string ModelDatesDescription = "ModelDatesDescription";
            public const string ModelDescription = "ModelDescription";
            public const string ModelSheet = "ModelSheet";
            public const string VehicleType = "VehicleType";
        }

        /// <summary>
        /// Value-type properties unbox with a direct cast, which throws when the stored value is
        /// null or of another type. Reading BodyCode before it holds a value fails rather than
        /// returning 0.
        /// </summary>
        public Int32 BodyCode { get { return (Int32)Attributes[Attribute.BodyCode].Value; } set { Attributes[Attribute.BodyCode].Value = value; } }
        /// <summary>
        /// String properties use as, so an empty slot or a value of another type reads back as null
        /// instead of throwing.
        /// </summary>
        public String BodyDescription { get { return (Attributes[Attribute.BodyDescription].Value as String); } set { Attributes[Attribute.BodyDescription].Value = value; } }
        public String ManufacturerCode { get { return (Attributes[Attribute.ManufacturerCode].Value as String); } set { Attributes[Attribute.ManufacturerCode].Value = value; } }
        public String ManufacturerDescription { get { return (Attributes[Attribute.ManufacturerDescription].Value as String); } set { Attributes[Attribute.ManufacturerDescription].Value = value; } }
        public Int32 ManufPKey { get { return (Int32)Attributes[Attribute.ManufPKey].Value; } set { Attributes[Attribute.ManufPKey].Value = value; } }
        public Int32 MDatesPosition { get { return (Int32)Attributes[Attribute.MDatesPosition].Value; } set { Attributes[Attribute.MDatesPosition].Value = value; } }
        public Int32 ModelCode { get { return (Int32)Attributes[Attribute.ModelCode].Value; } set { Attributes[Attribute.ModelCode].Value = value; } }
        public String ModelDatesDescription { get { return (Attributes[Attribute.ModelDatesDescription].Value as String); } set { Attributes[Attribute.ModelDatesDescription].Value = value; } }
        public String ModelDescription { get { return (Attributes[Attribute.ModelDescription].Value as String); } set { Attributes[Attribute.ModelDescription].Value = value; } }
        public String ModelSheet { get { return (Attributes[Attribute.ModelSheet].Value as String); } set { Attributes[Attribute.ModelSheet].Value = value; } }
        /// <summary>
        /// VehicleType follows the same cast rule as the Int32 properties: an unset value throws on
        /// read.
        /// </summary>
        public LookupVehicleTypeEnum VehicleType { get { return (LookupVehicleTypeEnum)Attributes[Attribute.VehicleType].Value; } set { Attributes[Attribute.VehicleType].Value = value; } }
    }
}
