/*
 * Defines a persisted entity recording one export: a string identifier, the time of export and the
 * raw bytes exported. The constructor registers the three attributes, then builds an IsNull helper
 * from the Attributes table. The properties then read and write the values by name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","EXPHIS")]
    public class ExportHistory : DocumentEntity
    {
        #region IsNull Implementation

        private ExportHistoryIsNull m_IsNull;
        public ExportHistoryIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        public static class Attribute
        {
            public const string DataExportID = "DataExportID";
            public const string DateOfExport = "DateOfExport";
            public const string RawData = "RawData";
        }
        #endregion
        #region Association Constants
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "DataExportID", 255, typeof(String)); 
            // DateOfExport is a value type, so its getter unboxes and needs a stored value.
            // DataExportID and RawData come back as null when unset.
            this.AddAttributeInfo( "DateOfExport", 0, typeof(DateTime)); 
            this.AddAttributeInfo( "RawData", 0, typeof(Byte[])); 
        }

        public ExportHistory()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new ExportHistoryIsNull(this.Attributes);
        }

        public String DataExportID 
        {
            get { return this.Attributes["DataExportID"].Value as String;  }
            set { this.Attributes["DataExportID"].Value = value; }
        }
        
        public DateTime DateOfExport 
        {
            // Unboxing a null value throws here. Check IsNull.DateOfExport before reading an
            // export that may not be filled in.
            get { return (DateTime)this.Attributes["DateOfExport"].Value;  }
            set { this.Attributes["DateOfExport"].Value = value; }
        }
        
        public Byte[] RawData 
        {
            // The as-cast returns null for an unset value instead of throwing.
            get { return this.Attributes["RawData"].Value as Byte[];  }
            set { this.Attributes["RawData"].Value = value; }
        }
        
    } // end of class ExportHistory

    #region ExportHistoryIsNull Helper Class
    [Serializable()]
    public class ExportHistoryIsNull : IsNullHelper
    {
        public ExportHistoryIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        public Boolean DataExportID
        {
            get { return (this.m_Attributes["DataExportID"].Value == null); }
        }
        public Boolean DateOfExport
        {
            get { return (this.m_Attributes["DateOfExport"].Value == null); }
        }
        /// <summary>
        /// True while no byte array has been stored.
        /// </summary>
        public Boolean RawData
        {
            get { return (this.m_Attributes["RawData"].Value == null); }
        }
    }
    #endregion
}
