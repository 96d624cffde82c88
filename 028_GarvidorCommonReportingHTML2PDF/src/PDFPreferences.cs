/*
 * Compression and encryption switches, both enabled unless explicitly turned off.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class PDFPreferences
    {
        public bool EnableCompression = true;
        public bool EnableEncryption = true;
    }


}
