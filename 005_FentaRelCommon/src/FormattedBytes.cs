/*
 * Wraps a byte count and renders it in the largest unit that fits.
 */
namespace FentaRel.Common
{
    public struct FormattedBytes
    {
        public FormattedBytes(long size)
            : this()
        {
            Bytes = size;
        }

        public long Bytes { get; set; }

        public override string ToString()
        {
            double f = this.Bytes;
            string[] strArray = new string[] { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB" };
            int i = 0;
            for (; (i < strArray.Length) && (f >= 1024.0); i++)
            {
                // Each step divides by 1024 and truncates to two decimals: 1536 bytes gives 1.5,
                // printed as "1.5 KB".
                f = ((long)(((100.0 * f) / 1024.0))) / 100.0;
            }
            return string.Format(strArray[i], f);
        }

    }
}
