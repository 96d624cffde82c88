/*
 * Carries an image's type and identifier strings, both null until set.
 */
namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class ImageInformation
    {
        public string ImageType = null;
        public string ImageId = null;
    }
}
