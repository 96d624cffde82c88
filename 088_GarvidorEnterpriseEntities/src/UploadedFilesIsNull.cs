/*
 * Checks four uploaded-file attributes for null by looking up each key in the table given to
 * IsNullHelper, Upload_Date included with its underscore.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UploadedFilesIsNull : IsNullHelper
    {
        public UploadedFilesIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool Description{get{return m_Attributes["Description"].Value == null;}}
        /// <summary>
        /// An empty but non-null FileData entry reads false.
        /// </summary>
        public bool FileData{get{return m_Attributes["FileData"].Value == null;}}
        public bool FileName{get{return m_Attributes["FileName"].Value == null;}}
        public bool Upload_Date{get{return m_Attributes["Upload_Date"].Value == null;}}
    }
}
