/*
 * Stores one attachment record linked to an AeeBusRole and a PartSupplier. It holds identifiers, a
 * status, dates, free text, a file name and a data string, all in the base Attributes collection.
 * The two single-valued links are read through AsObject and set through Replace on the list view.
 * A third declared association, naming CalmeZa and ValidPart, has no property or key here. The
 * constructor registers the nine attributes before building the IsNull helper over the same
 * collection, and each property indexes that collection by the constant in the nested Attribute
 * class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "AUVATT")]
    [AssociationAttribute("AeeBusRole", 
                          "AeeBusRole", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("PartSupplier", 
                          "PartSupplier", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("CalmeZa", 
                          "ValidPart", 
                          (int)AggregationUpperLimit.Many, 
                          AggregationType.Aggregation, 
                          false)]
    public class CalmeZaAttachment : DocumentEntity
    {
        private CalmeZaAttachmentIsNull m_IsNull;
        public CalmeZaAttachmentIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Data is a string registered with size 0, unlike the sized text fields such as Notes at
        /// 1000 and OriginalFileName at 512. CreationDate is a DateTime, while PrintDate is
        /// registered as a string with size 20.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.CalmeZaId, 50, typeof(System.String));
            AddAttributeInfo(Attribute.CalmeZaStatus, 0, typeof(Garvidor.Enterprise.Entities.CalmeZaStatusEnum));
            AddAttributeInfo(Attribute.CreationDate, 0, typeof(System.DateTime));
            AddAttributeInfo(Attribute.Data, 0, typeof(System.String));
            AddAttributeInfo(Attribute.Login_Name, 25, typeof(System.String));
            AddAttributeInfo(Attribute.Notes, 1000, typeof(System.String));
            AddAttributeInfo(Attribute.OriginalFileName, 512, typeof(System.String));
            AddAttributeInfo(Attribute.PrintDate, 20, typeof(System.String));
            AddAttributeInfo(Attribute.WAN, 20, typeof(System.String));
        }

        public CalmeZaAttachment()
        { 
            InitialiseAttributes();
            m_IsNull = new CalmeZaAttachmentIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// CalmeZaId is a string identifier of size 50 read with as, so it is null when the stored
        /// value is null or not a string.
        /// </summary>
        public System.String CalmeZaId
        {
            get
            {
                return base.Attributes[Attribute.CalmeZaId].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.CalmeZaId].Value = value;                
            }
        }

        /// <summary>
        /// Unboxed to CalmeZaStatusEnum, so a null Value throws NullReferenceException.
        /// </summary>
        public Garvidor.Enterprise.Entities.CalmeZaStatusEnum CalmeZaStatus
        {
            get
            {
                return (Garvidor.Enterprise.Entities.CalmeZaStatusEnum)base.Attributes[Attribute.CalmeZaStatus].Value;
            }
            set
            {
                base.Attributes[Attribute.CalmeZaStatus].Value = value;                
            }
        }

        /// <summary>
        /// CreationDate is a real DateTime, so the value it returns is never null. PrintDate
        /// further down is text and is returned exactly as stored.
        /// </summary>
        public System.DateTime CreationDate
        {
            get
            {
                return (System.DateTime)base.Attributes[Attribute.CreationDate].Value;
            }
            set
            {
                base.Attributes[Attribute.CreationDate].Value = value;                
            }
        }

        /// <summary>
        /// Data is a string registered with size 0 and returned as stored. This class does not
        /// parse it.
        /// </summary>
        public System.String Data
        {
            get
            {
                return base.Attributes[Attribute.Data].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Data].Value = value;                
            }
        }

        /// <summary>
        /// Login_Name keeps its underscore, matching its key constant below. It is registered with
        /// size 25.
        /// </summary>
        public System.String Login_Name
        {
            get
            {
                return base.Attributes[Attribute.Login_Name].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Login_Name].Value = value;                
            }
        }

        public System.String Notes
        {
            get
            {
                return base.Attributes[Attribute.Notes].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Notes].Value = value;                
            }
        }

        public System.String OriginalFileName
        {
            get
            {
                return base.Attributes[Attribute.OriginalFileName].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.OriginalFileName].Value = value;                
            }
        }

        /// <summary>
        /// PrintDate is a string rather than a DateTime, so no date parsing or comparison happens
        /// when it is read or written here.
        /// </summary>
        public System.String PrintDate
        {
            get
            {
                return base.Attributes[Attribute.PrintDate].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.PrintDate].Value = value;                
            }
        }

        public System.String WAN
        {
            get
            {
                return base.Attributes[Attribute.WAN].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.WAN].Value = value;                
            }
        }
        #endregion

        #region Associations

        /// <summary>
        /// A single link of Aggregation type. The getter casts AsObject, so a null result passes
        /// through as null and an object of another type throws InvalidCastException. The setter
        /// passes the value to Replace on the list view.
        /// </summary>
        public Garvidor.Enterprise.Entities.AeeBusRole AeeBusRole
        {
            get
            {
                return (Garvidor.Enterprise.Entities.AeeBusRole)base.Associated[Association.AeeBusRole].AsObject;
            }
            set
            {
                base.Associated[Association.AeeBusRole].AsList.Replace(value);
            }
        }

        /// <summary>
        /// Follows the same pattern as AeeBusRole, for the PartSupplier link.
        /// </summary>
        public Garvidor.Enterprise.Entities.PartSupplier PartSupplier
        {
            get
            {
                return (Garvidor.Enterprise.Entities.PartSupplier)base.Associated[Association.PartSupplier].AsObject;
            }
            set
            {
                base.Associated[Association.PartSupplier].AsList.Replace(value);
            }
        }
        #endregion

        #region Association Names

        /// <summary>
        /// Keys for the two exposed links only. The CalmeZa association declared on the class has
        /// no key.
        /// </summary>
        public static class Association
        {
            public const string AeeBusRole = "AeeBusRole";
            public const string PartSupplier = "PartSupplier";
        }
        #endregion
        
        #region Attribute Names
        
        public static class Attribute
        {
            public const string CalmeZaId = "CalmeZaId";
            public const string CalmeZaStatus = "CalmeZaStatus";
            public const string CreationDate = "CreationDate";
            public const string Data = "Data";
            public const string Login_Name = "Login_Name";
            public const string Notes = "Notes";
            public const string OriginalFileName = "OriginalFileName";
            public const string PrintDate = "PrintDate";
            public const string WAN = "WAN";
        }
        #endregion        
    }
}
