// Stand-in for the LanteTro.Direct COM class of the LanteTro calculation engine (direct.exe), which can't be had.
// 048's DirectLateBound creates it by its ProgId and calls it late bound. It keeps the paths and country it is given
// and accepts the calls, but calculates nothing: CalcAndInvoice hands back no output records and no invoice.
namespace LanteTro
{
    public class Direct
    {
        public string P8003File { get; set; }
        public string IniPath { get; set; }
        public string Country { get; set; }
        public string ExpirationValues { get { return string.Empty; } }

        public int CalcAndInvoice(string inputXRecords, ref string outputXRecords, ref string outputFakturn)
        {
            outputXRecords = string.Empty;
            outputFakturn = string.Empty;
            return 0;
        }

        public int LoadP8003(string p8003Records)
        {
            return 0;
        }
    }
}
