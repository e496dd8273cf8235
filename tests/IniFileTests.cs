/*
 * Writes four values into a new config file, one key twice. The later write must replace the
 * earlier one in place, and a missing key must read back as empty.
 */
using System.IO;
using Xunit;

namespace PlayInternetAudiobook.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesWrittenUnderSectionsReadBack()
        {
            SoftConfig.configFile = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to start from none.
            File.Delete(SoftConfig.configFile);

            IniFile.IniWrite("play", "site", "0");
            IniFile.IniWrite("down", "path", "/tmp/downFile");
            IniFile.IniWrite("play", "volume", "80");
            IniFile.IniWrite("play", "site", "1");

            Assert.Equal("1", IniFile.IniRead("play", "site"));
            Assert.Equal("80", IniFile.IniRead("play", "volume"));
            Assert.Equal("/tmp/downFile", IniFile.IniRead("down", "path"));
            Assert.Equal("", IniFile.IniRead("down", "site"));
            Assert.Equal("[play]\nsite=1\nvolume=80\n[down]\npath=/tmp/downFile\n", File.ReadAllText(SoftConfig.configFile));
        }
    }
}
