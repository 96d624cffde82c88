/*
 * Holds a file to be written out: its bytes, its name and the location it is meant for. The
 * constructor registers the three fields and builds the IsNull wrapper. All three properties read
 * through as, so an unset field comes back as null rather than throwing. No links to other records
 * are declared.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "DBUBIN", "LEGACY_NET")]
    public class BinaryFileUpdateDef : DocumentEntity
    {
        private BinaryFileUpdateDefIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BinaryFileUpdateDefIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("DestinationLocation", 500, typeof(string));
            // The byte content is registered with length 0, while the location and name get 500
            // and 100.
            AddAttributeInfo("FileData", 0, typeof(byte[]));
            AddAttributeInfo("FileName", 100, typeof(string));

        }

        /// <summary>
		/// BinaryFileUpdateDef default constructor
		/// </summary>
        public BinaryFileUpdateDef() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BinaryFileUpdateDefIsNull(Attributes);
        }

        public string DestinationLocation
        {
            get {return Attributes["DestinationLocation"].Value as string;}
            set {Attributes["DestinationLocation"].Value = value;}
        }

        public byte[] FileData
        {
            // Returns whatever array is stored, or null if the stored value is not a byte array.
            get {return Attributes["FileData"].Value as byte[];}
            set {Attributes["FileData"].Value = value;}
        }

        public string FileName
        {
            get {return Attributes["FileName"].Value as string;}
            set {Attributes["FileName"].Value = value;}
        }
	
        public static class Attribute
        {
            public const String DestinationLocation = "DestinationLocation";
            public const String FileData = "FileData";
            public const String FileName = "FileName";
        }
    }
}
