using System.IO;
using Garvidor.Common;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Garvidor.Tests.Common
{
    public class CompressionTests
    {
        [Fact]
        public void CompressString_RoundTrips()
        {
            string text = string.Concat(System.Linq.Enumerable.Repeat("Valoración del vehículo — línea 1; ", 3000));
            byte[] zipped = Compression.CompressString(text);
            Assert.True(zipped.Length < text.Length / 10);
            Assert.Equal(text, Compression.UncompressString(zipped));
        }

        [Fact]
        public void SerialisedObject_RoundTrips()
        {
            byte[] zipped = Compression.SerialiseAndCompressObject(new[] { "a", "b" });
            Assert.Equal(new[] { "a", "b" }, (string[])Compression.UncompressAndDeserialise(zipped));
        }

        [Fact]
        public void CompressedArchive_ListsAndExtractsTheFilesOfAZip()
        {
            MemoryStream zip = new MemoryStream();
            using (ZipOutputStream zipStream = new ZipOutputStream(zip))
            {
                zipStream.IsStreamOwner = false;
                foreach (string name in new[] { "images/front.jpg", "report.xml" })
                {
                    zipStream.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes("content of " + name);
                    zipStream.Write(data, 0, data.Length);
                }
            }
            zip.Position = 0;

            CompressedArchive archive = new CompressedArchive(zip);
            Assert.Equal(new[] { "images/front.jpg", "report.xml" }, archive.GetFilenames());
            MemoryStream output = new MemoryStream();
            archive.GetUncompressedFile("REPORT.XML", output);
            Assert.Equal("content of report.xml", System.Text.Encoding.UTF8.GetString(output.ToArray()));
        }
    }
}
