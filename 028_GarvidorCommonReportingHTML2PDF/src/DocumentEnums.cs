/*
 * Paper orientation and paper size choices as named enumeration values.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public enum PaperOrientation { Portrait, Landscape }
    public enum PaperSize { A3, A4, Letter }
}
