/*
 * Runs the program twice from a fresh working directory. With an empty images folder, it checks
 * that the log reports an empty image buffer and that each entry of DefaultSetting.DefaultValues
 * was written to defaultSetting.ini. After rendering the four synthetic views, it checks the
 * success message, the loaded image size and that the Verify and SaveDefaultSetting buttons show.
 */
using System.IO;
using System.Windows.Forms;
using Common.Dalrovio.Utility;
using Xunit;
using static DataCollectApp.Tests.Scene;

namespace DataCollectApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWritesTheDefaultsAndLoadsTheTestModeImages()
        {
            string work = FreshWorkingDirectory();
            string images = Path.Combine(work, "camera calibration", "images");
            Directory.CreateDirectory(images);
            RunProgram(form => Assert.Contains("[Error] Image buffer is empty!!", Log(form)));
            foreach (var section in DefaultSetting.DefaultValues)
                foreach (var entry in section.Value)
                    Assert.Equal(entry.Value, uFile.ReadIniFileString(section.Key, entry.Key, null, Path.Combine(work, "defaultSetting.ini")));

            Render(images);
            RunProgram(form =>
            {
                // The log is cut from its first bracket onward, so the success message must be its
                // only entry.
                Assert.Equal("[Info] Success for loading image buffer", Log(form).Trim().Substring(Log(form).IndexOf('[')));
                Assert.Equal(new System.Drawing.Size(1280, 960), Find<PictureBox>(form, "Left_pictureBox").Image.Size);
                Assert.True(Find<Button>(form, "Verify_btn").Visible && Find<Button>(form, "SaveDefaultSetting_btn").Visible);
            });
        }
    }
}
