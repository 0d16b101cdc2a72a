/*
 * Tests uFile's INI reading and writing on temporary files: a read returns its default when the
 * file, the section or the key is absent, and a write creates the file, adds sections and keys,
 * and rewrites an existing key where it stands.
 */
using System.IO;
using Common.Dalrovio.Utility;
using Xunit;

namespace DataCollectApp.Tests
{
    public class UFileTests
    {
        [Fact]
        public void AbsentFileSectionOrKeyGiveTheDefault()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Equal("dflt", uFile.ReadIniFileString("Calibration", "AD", "dflt", path));

            File.WriteAllLines(path, new[] { "[General]", "StorePath=.", "[Calibration]", "Direction X distance = 3000" });
            Assert.Equal("dflt", uFile.ReadIniFileString("Missing", "StorePath", "dflt", path));
            // The key exists, but only under another section, so a lookup stays within one
            // section.
            Assert.Equal("dflt", uFile.ReadIniFileString("General", "Direction X distance", "dflt", path));
            // Section and key still match despite different letter case, and the spaces around '='
            // in the file are ignored.
            Assert.Equal("3000", uFile.ReadIniFileString("calibration", "direction x DISTANCE", "dflt", path));
        }

        [Fact]
        public void WriteCreatesTheFileAddsSectionsAndReplacesKeysInPlace()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            uFile.WriteIniFileString("Calibration", "Direction X distance", "3000", path);
            uFile.WriteIniFileString("Calibration", "AD", "AD", path);
            uFile.WriteIniFileString("General", "StorePath", ".", path);
            uFile.WriteIniFileString("calibration", "direction x distance", "3100", path);
            uFile.WriteIniFileString("Calibration", "Angle Tolerance", "5.0", path);

            // The replaced key keeps its place but takes the latest write's casing, and Angle
            // Tolerance is added at the end of its own section, before General.
            Assert.Equal(new[] { "[Calibration]", "direction x distance=3100", "AD=AD", "Angle Tolerance=5.0", "[General]", "StorePath=." },
                File.ReadAllLines(path));
        }
    }
}
