/*
 * Versioned entity holding a single byte array, CLCFile, as a named entry in the inherited
 * Attributes collection, with an association to Assessment. The constructor registers the entry
 * and then creates the TTSCLCContentIsNull helper over the collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TTSCLC")]
    [Serializable()]
    [Versioned()]
    [AssociationAttribute( "TTSCLCContent" , "Assessment" , 1 , AggregationType.None , false)]
    public class TTSCLCContent : DocumentEntity
    {
        public static class Attribute
        {
            public const string CLCFile = "CLCFile";            
        }

        private TTSCLCContentIsNull m_IsNull;
        public TTSCLCContentIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(Attribute.CLCFile , 0 , typeof(Byte[]));            
        }

        public TTSCLCContent() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TTSCLCContentIsNull(Attributes);            
        }

        public Byte[] CLCFile
        {
            // Returns null when the entry is null or holds something other than a byte array.
            get { return Attributes[Attribute.CLCFile].Value as Byte[];}
            set { Attributes[Attribute.CLCFile].Value = value;}
        }
        
    }
}
