// Stand-in for EstimorphDLLImporter.ClaImport, the Estimorph parts-sourcing engine's COM class, which can't be had.
// 050's Estimorph creates it by its ProgId and calls it late bound. It accepts the Output-90 and the supplementary
// XML but sources no parts: it hands back no XML.
namespace EstimorphDLLImporter
{
    public class ClaImport
    {
        public int ImportDot90Str_NoGui_WithSuppXML(int hwnd, string output90, string supplementaryXml, ref string xmlOut)
        {
            xmlOut = string.Empty;
            return 0;
        }
    }
}
