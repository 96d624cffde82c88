/*
 * Holds one ordered part as named attribute slots in the Attributes collection from
 * DocumentEntity, not as backing fields. The constructor registers every slot with a size and CLR
 * type, then builds the IsNull companion over the same Attributes. Each public property reads and
 * writes its slot by a string key from the nested Attribute class. The key used in
 * InitialiseAttributes, in the accessor and in the constant must therefore be the same string.
 * String properties read through an as cast and value-typed ones through an unboxing cast, which
 * behave differently when a slot holds the wrong type or nothing.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class InpartPart : DocumentEntity
    {
        /// <summary>
        /// Set once in the constructor and never reassigned in this class; it is the only state
        /// kept outside Attributes, and the read-only IsNull property exposes it to callers.
        /// </summary>
        InpartPartIsNull m_IsNull;
        public InpartPartIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Registers one slot per property, each with its key, a size and the type its accessor
        /// later casts to. Strings carry their width, for example 30 for the three person-name
        /// fields and 50 for Description and SupplierName. DateTime, Int32 and the status enum are
        /// given 0. A new property needs its registration here as well, or its accessor indexes a
        /// key that was never registered.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.CancelDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.CancelName, 30, typeof(string));
            AddAttributeInfo(Attribute.City, 5, typeof(string));
            AddAttributeInfo(Attribute.CompanyName, 255, typeof(string));
            AddAttributeInfo(Attribute.DeliveryDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.DeliveryName, 30, typeof(string));
            AddAttributeInfo(Attribute.Description, 50, typeof(string));
            AddAttributeInfo(Attribute.EstimatedDateArrive, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.InvoiceNumber, 20, typeof(string));
            AddAttributeInfo(Attribute.OrderNumber, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.PartNumber, 20, typeof(string));
            AddAttributeInfo(Attribute.PartSerialNumber, 40, typeof(string));
            AddAttributeInfo(Attribute.PartType, 10, typeof(string));
            // Price is the one numeric slot with a nonzero size, 10. Its getter unboxes to Double,
            // so a value stored as another numeric type, such as a boxed int or decimal, throws
            // InvalidCastException instead of converting.
            AddAttributeInfo(Attribute.Price, 10, typeof(Double));
            AddAttributeInfo(Attribute.QuoteNumber, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.ReceiveDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.ReceiveName, 30, typeof(string));
            AddAttributeInfo(Attribute.SendDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.SendDateToInpart, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.SendDateToInvoiced, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.SendDateToOrder, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.SendDateToProcessing, 0, typeof(DateTime));
            // Status is registered with the enum type itself rather than an integer, which matches
            // the InpartStatusEnum cast in its getter.
            AddAttributeInfo(Attribute.Status, 0, typeof(InpartStatusEnum));
            AddAttributeInfo(Attribute.SupplierName, 50, typeof(string));
            AddAttributeInfo(Attribute.SupplierRFC, 20, typeof(string));
            AddAttributeInfo(Attribute.SupplierType, 5, typeof(string));
        }

        /// <summary>
        /// Registration must come first: the accessors depend on the slots existing. Swapping the
        /// two lines would hand IsNull the Attributes collection before any slot is registered.
        /// </summary>
        public InpartPart()
        {
            InitialiseAttributes();
            m_IsNull = new InpartPartIsNull(Attributes);
        }

        public DateTime CancelDate
        {
            // This is an unboxing cast. A null slot throws NullReferenceException, and a value
            // boxed as any type other than DateTime throws InvalidCastException. The same holds
            // for every DateTime, int, Double and enum getter below.
            get { return (DateTime)Attributes[Attribute.CancelDate].Value; }
            set { Attributes[Attribute.CancelDate].Value = value; }
        }

        public String CancelName
        {
            // The as cast returns null instead of throwing when the slot is null or holds a
            // non-string value. The setter stores any length it is given, since nothing here
            // checks it against the registered width of 30.
            get { return Attributes[Attribute.CancelName].Value as String; }
            set { Attributes[Attribute.CancelName].Value = value; }
        }

        public String City
        {
            get { return Attributes[Attribute.City].Value as String; }
            set { Attributes[Attribute.City].Value = value; }
        }

        public String CompanyName
        {
            get { return Attributes[Attribute.CompanyName].Value as String; }
            set { Attributes[Attribute.CompanyName].Value = value; }
        }

        public DateTime DeliveryDate
        {
            get { return (DateTime)Attributes[Attribute.DeliveryDate].Value; }
            set { Attributes[Attribute.DeliveryDate].Value = value; }
        }

        public String DeliveryName
        {
            get { return Attributes[Attribute.DeliveryName].Value as String; }
            set { Attributes[Attribute.DeliveryName].Value = value; }
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String; }
            set { Attributes[Attribute.Description].Value = value; }
        }

        public DateTime EstimatedDateArrive
        {
            get { return (DateTime)Attributes[Attribute.EstimatedDateArrive].Value; }
            set { Attributes[Attribute.EstimatedDateArrive].Value = value; }
        }

        public String InvoiceNumber
        {
            get { return Attributes[Attribute.InvoiceNumber].Value as String; }
            set { Attributes[Attribute.InvoiceNumber].Value = value; }
        }

        public int OrderNumber
        {
            // OrderNumber and QuoteNumber unbox with (int), which needs the slot to hold exactly a
            // boxed Int32. A boxed long or short is rejected rather than widened or narrowed.
            get { return (int)Attributes[Attribute.OrderNumber].Value; }
            set { Attributes[Attribute.OrderNumber].Value = value; }
        }

        public String PartNumber
        {
            get { return Attributes[Attribute.PartNumber].Value as String; }
            set { Attributes[Attribute.PartNumber].Value = value; }
        }

        public String PartSerialNumber
        {
            get { return Attributes[Attribute.PartSerialNumber].Value as String; }
            set { Attributes[Attribute.PartSerialNumber].Value = value; }
        }

        public String PartType
        {
            get { return Attributes[Attribute.PartType].Value as String; }
            set { Attributes[Attribute.PartType].Value = value; }
        }

        public double Price
        {
            get { return (Double)Attributes[Attribute.Price].Value; }
            set { Attributes[Attribute.Price].Value = value; }
        }

        public int QuoteNumber
        {
            get { return (int)Attributes[Attribute.QuoteNumber].Value; }
            set { Attributes[Attribute.QuoteNumber].Value = value; }
        }

        public DateTime ReceiveDate
        {
            get { return (DateTime)Attributes[Attribute.ReceiveDate].Value; }
            set { Attributes[Attribute.ReceiveDate].Value = value; }
        }

        public String ReceiveName
        {
            get { return Attributes[Attribute.ReceiveName].Value as String; }
            set { Attributes[Attribute.ReceiveName].Value = value; }
        }

        public DateTime SendDate
        {
            get { return (DateTime)Attributes[Attribute.SendDate].Value; }
            set { Attributes[Attribute.SendDate].Value = value; }
        }

        public DateTime SendDateToInpart
        {
            get { return (DateTime)Attributes[Attribute.SendDateToInpart].Value; }
            set { Attributes[Attribute.SendDateToInpart].Value = value; }
        }

        public DateTime SendDateToInvoiced
        {
            get { return (DateTime)Attributes[Attribute.SendDateToInvoiced].Value; }
            set { Attributes[Attribute.SendDateToInvoiced].Value = value; }
        }

        public DateTime SendDateToOrder
        {
            get { return (DateTime)Attributes[Attribute.SendDateToOrder].Value; }
            set { Attributes[Attribute.SendDateToOrder].Value = value; }
        }

        public DateTime SendDateToProcessing
        {
            get { return (DateTime)Attributes[Attribute.SendDateToProcessing].Value; }
            set { Attributes[Attribute.SendDateToProcessing].Value = value; }
        }

        public InpartStatusEnum Status
        {
            // Unboxing to an enum accepts a boxed InpartStatusEnum or a boxed value of its
            // underlying integral type; any other stored type throws InvalidCastException.
            get { return (InpartStatusEnum)Attributes[Attribute.Status].Value; }
            set { Attributes[Attribute.Status].Value = value; }
        }

        public String SupplierName
        {
            get { return Attributes[Attribute.SupplierName].Value as String; }
            set { Attributes[Attribute.SupplierName].Value = value; }
        }

        public String SupplierRFC
        {
            get { return Attributes[Attribute.SupplierRFC].Value as String; }
            set { Attributes[Attribute.SupplierRFC].Value = value; }
        }

        public String SupplierType
        {
            get { return Attributes[Attribute.SupplierType].Value as String; }
            set { Attributes[Attribute.SupplierType].Value = value; }
        }

        /// <summary>
        /// These key strings are shared by InitialiseAttributes and every accessor, and each
        /// constant's value equals its member name. Because the class is public, outside code can
        /// use them to address slots in Attributes directly, bypassing the typed properties and
        /// their casts.
        /// </summary>
        public static class Attribute
        {
            public const String CancelDate = "CancelDate";
            public const String CancelName = "CancelName";
            public const String City = "City";
            public const String CompanyName = "CompanyName";
            public const String DeliveryDate = "DeliveryDate";
            public const String DeliveryName = "DeliveryName";
            public const String Description = "Description";
            public const String EstimatedDateArrive = "EstimatedDateArrive";
            public const String InvoiceNumber = "InvoiceNumber";
            public const String OrderNumber = "OrderNumber";
            public const String PartNumber = "PartNumber";
            public const String PartSerialNumber = "PartSerialNumber";
            public const String PartType = "PartType";
            public const String Price = "Price";
            public const String QuoteNumber = "QuoteNumber";
            public const String ReceiveDate = "ReceiveDate";
            public const String ReceiveName = "ReceiveName";
            public const String SendDate = "SendDate";
            public const String SendDateToInpart = "SendDateToInpart";
            public const String SendDateToInvoiced = "SendDateToInvoiced";
            public const String SendDateToOrder = "SendDateToOrder";
            public const String SendDateToProcessing = "SendDateToProcessing";
            public const String Status = "Status";
            public const String SupplierName = "SupplierName";
            public const String SupplierRFC = "SupplierRFC";
            public const String SupplierType = "SupplierType";
        }
    }
}
