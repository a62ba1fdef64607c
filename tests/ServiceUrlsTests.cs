/*
 * Checks that ServiceUrlsClass reads back the two URLs it wrote to an XML file and takes its
 * environment name from the file name without extension. It also checks that a later load of a
 * file with the wrong root element throws and leaves the earlier values in place.
 */
using System.IO;
using TalleRel.Common;
using Xunit;

namespace Galaxy.Tests
{
    public class ServiceUrlsTests
    {
        [Fact]
        public void LoadFromXmlTakesTheFileUrlsAndNamesTheEnvironmentAfterTheFile()
        {
            // A fresh random folder lets the file be named exactly Local.xml, which the
            // environment name check depends on.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Local.xml");
            var saved = new ServiceUrlsClass();
            saved.LabelServerUrl = "http://127.0.0.1:8085/LabelService/EwsLabelService.asmx";
            saved.VerifyAddressUrl = "http://127.0.0.1:8085/verify";
            saved.WriteXml(file);

            var urls = new ServiceUrlsClass();
            urls.LoadFromXml(file);
            Assert.Equal("http://127.0.0.1:8085/LabelService/EwsLabelService.asmx", urls.LabelServerUrl);
            Assert.Equal("http://127.0.0.1:8085/verify", urls.VerifyAddressUrl);
            Assert.Equal("Local", urls.EnvironmentName);

            File.WriteAllText(file, "<NotServiceUrls/>");
            Assert.ThrowsAny<System.Exception>(() => urls.LoadFromXml(file));
            Assert.Equal("http://127.0.0.1:8085/verify", urls.VerifyAddressUrl);
        }
    }
}
