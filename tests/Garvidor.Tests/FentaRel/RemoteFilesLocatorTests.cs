using System;
using System.Collections.Generic;
using System.IO;
using FentaRel.Common;
using Xunit;

namespace Garvidor.Tests.FentaRel
{
    public class RemoteFilesLocatorTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "remotefiles-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GetFileInfo_FindsTheVersionsFileAndRefusesOnesOutsideTheCountry()
        {
            Directory.CreateDirectory(Path.Combine(dir, "MX", "2"));
            Directory.CreateDirectory(Path.Combine(dir, "ES", "2"));
            File.WriteAllText(Path.Combine(dir, "MX", "2", "a.wtb"), "mx");
            File.WriteAllText(Path.Combine(dir, "ES", "2", "b.wtb"), "es");
            var locator = new RemoteFilesLocator(new List<string> {Path.Combine(dir, "ES"), Path.Combine(dir, "MX")}, "MX", "VW", "1234", string.Empty);

            Assert.Equal(Path.Combine(dir, "MX", "2", "a.wtb"), locator.GetFileInfo("a.wtb", "2").FullName);
            Assert.Throws<FileNotFoundException>(() => locator.GetFileInfo("a.wtb", "1"));
            Assert.Throws<FileNotFoundException>(() => locator.GetFileInfo(Path.Combine("..", "..", "ES", "2", "b.wtb"), "2"));
        }
    }
}
