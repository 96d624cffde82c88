/*
 * Handler signature that must assign image bytes through its out parameter.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public delegate void OnImageDataEventHandler(object sender, ImageInformation ImageDetails, out byte[] ImageData);
}
