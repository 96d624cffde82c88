/*
 * Reports whether the CLCFile entry in the attribute table handed to the base IsNullHelper holds
 * null, through a single read-only flag.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSCLCContentIsNull : IsNullHelper
    {
        public TTSCLCContentIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool CLCFile{get{return m_Attributes["CLCFile"].Value == null;}}
    }
}
