/*
 * Holds property key names attached to work items, and chunk sizes in bytes, each a power of two:
 * 512 KB is 512 × 1024 = 524288.
 */
namespace FentaRel.Common
{
    public class ConstantsForWorkItems
    {
        public const string ModelNumberKey = "ModelNumber";
        public const string ManufacturerCodeKey = "ManufacturerCode";
        public const string CountryCodeKey = "CountryCode";
        public const long ChunkSize512Kb = 524288;
        public const long ChunkSize1Mb = 1048576;
        public const long ChunkSize2Mb = 2097152;
        public const long ChunkSize4Mb = 4194304;
    }
}
