using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DataCollectApp.Tests.Scene;

namespace DataCollectApp.Tests
{
    /// <summary>The rules that the Calibrate job rests on.</summary>
    public class CalibrationRuleTests
    {
        /// <summary>
        /// This is taken once, when the class loads, so a test run that crosses midnight looks in
        /// the earlier day's folder.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy_MM_dd");

        [Fact]
        public void TypedDistancesMayDifferByTheToleranceAndNoMore()
        {
            string work = FreshWorkingDirectory();
            PointF[][] marks = Render(Path.Combine(work, "camera calibration", "images"));
            RunProgram(form =>
            {
                List<string> boxes = DismissMessageBoxes(form);
                MarkAll(form, marks);
                // For this rendered scene, 3050 and 7040 are the largest distances still accepted,
                // and one more in each direction is refused.
                Find<TextBox>(form, "DirectionXGap_txtbx").Text = "3051";
                Find<TextBox>(form, "DirectionYGap_txtbx").Text = "7041";
                Find<Button>(form, "Calibrate_btn").PerformClick();
                Pump(300);
                Assert.Contains("Wrong X distance", Log(form));
                Assert.Contains("Wrong Y distance", Log(form));

                // The log is cleared so that the check for "Wrong" sees only the second run's
                // messages.
                Find<RichTextBox>(form, "CalibrationStatus_textbox").Clear();
                Find<TextBox>(form, "DirectionXGap_txtbx").Text = "3050";
                Find<TextBox>(form, "DirectionYGap_txtbx").Text = "7040";
                Find<Button>(form, "Calibrate_btn").PerformClick();
                Assert.DoesNotContain("Wrong", Log(form));
                Assert.Contains("Calibration", Log(form));
            });
        }

        [Fact]
        public void CalibrationRefusesTooFewCorners()
        {
            string work = FreshWorkingDirectory();
            PointF[][] marks = Render(Path.Combine(work, "camera calibration", "images"));
            RunProgram(form =>
            {
                List<string> boxes = DismissMessageBoxes(form);
                // The Left view gets seven of its eight corners.
                MarkAll(form, new[] { marks[0], marks[1], marks[2], marks[3].Take(7).ToArray() });
                // With too few corners the button is disabled, and PerformClick does nothing on a
                // disabled button, so OnClick is raised directly.
                Raise(Find<Button>(form, "Calibrate_btn"), "OnClick", EventArgs.Empty);
                Pump(300);
                Assert.Contains("The number of corner points isn't correct", Log(form));
                Assert.Contains(boxes, text => text.Contains("The number of corner points isn't correct"));
            });
            // GetFiles throws on a missing folder, so the folder must exist and only its files
            // must be absent.
            Assert.Empty(Directory.GetFiles(Path.Combine(work, "camera calibration", Today, "camera parameters")));
        }

        [Fact]
        public void ARunWhoseAnglesDifferFromTheDaysResultIsKeptApart()
        {
            string work = FreshWorkingDirectory();
            string images = Path.Combine(work, "camera calibration", "images");
            string parameters = Path.Combine(work, "camera calibration", Today, "camera parameters");
            PointF[][] marks = Render(images);
            Action<CameraCalibrationForm> calibrate = form =>
            {
                MarkAll(form, marks);
                Find<Button>(form, "Calibrate_btn").PerformClick();
            };
            RunProgram(calibrate);
            // This is kept to show that the later failing run leaves the day's accepted result
            // untouched.
            string accepted = File.ReadAllText(Path.Combine(parameters, "Extrinsic_front.xml"));

            RunProgram(form =>
            {
                calibrate(form);
                Assert.Contains("[Info] Calibration Success", Log(form));
            });
            Assert.Empty(Directory.GetFiles(parameters, "Error_*"));

            // Only the front camera is tilted 6 degrees more; the cameras after it still pass.
            marks[0] = Render(Path.Combine(work, "tilted"), 51)[0];
            // The program reads its images from disk, so the tilted rendering must replace
            // front.bmp as well as the marks.
            File.Copy(Path.Combine(work, "tilted", "front.bmp"), Path.Combine(images, "front.bmp"), true);
            RunProgram(form =>
            {
                calibrate(form);
                Assert.Contains("[Error] Calibration Failure: Error,Pitch difference is out of range.", Log(form));
            });
            // A refused run writes only the refused view, under an Error_ prefix.
            Assert.Equal(new[] { Path.Combine(parameters, "Error_Extrinsic_front.xml") }, Directory.GetFiles(parameters, "Error_*"));
            Assert.Equal(accepted, File.ReadAllText(Path.Combine(parameters, "Extrinsic_front.xml")));
        }

        [Fact]
        public void RecoveredPositionsMatchTheCameraPosesRelativeToTheFront()
        {
            string work = FreshWorkingDirectory();
            PointF[][] marks = Render(Path.Combine(work, "camera calibration", "images"));
            // The form is not started here, so the defaults it would write on start are written by
            // hand.
            string defaults = Path.Combine(work, "defaultSetting.ini");
            foreach (var section in DefaultSetting.DefaultValues)
                foreach (var entry in section.Value)
                    Common.Dalrovio.Utility.uFile.WriteIniFileString(section.Key, entry.Key, entry.Value, defaults);

            CCameraCalibration calibration = new CCameraCalibration();
            string message = "";
            Assert.NotEqual(DebugLevel.Error, calibration.InitializeCameraCalibration(ref message));
            var images = new List<Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>>();
            // This relative path resolves only while work is the current directory.
            calibration.LoadImage(@".\camera calibration\images\", ref images);
            for (int view = 0; view < 4; view++)
                calibration.dicCornerPoints[CameraView.Front + view].AddRange(marks[view]);
            calibration.ChartSize = new Point(600, 600);
            calibration.RightSideUpperChessboardShift = calibration.LeftSideUpperChessboardShift = new Point(0, 3000);
            calibration.RightSideLowerChessboardShift = calibration.LeftSideLowerChessboardShift = new Point(0, 1500);
            Assert.Equal(DebugLevel.Info, calibration.CameraExtrinsicCalibration(ref message));

            string[] names = { "front", "right", "back", "left" };
            for (int view = 0; view < 4; view++)
            {
                using (var storage = new OpenCvSharp.FileStorage(Path.Combine(work, "camera calibration", Today, "camera parameters", "Extrinsic_" + names[view] + ".xml"), OpenCvSharp.FileStorage.Modes.Read))
                {
                    OpenCvSharp.Mat position = storage["WorldPosition"].ReadMat(null);
                    // X and Y are compared relative to the front camera, and Z as it stands. Each
                    // may be off by 30.
                    Assert.InRange(position.At<double>(0) - (Positions[view].X - Positions[0].X), -30, 30);
                    Assert.InRange(position.At<double>(1) - (Positions[view].Y - Positions[0].Y), -30, 30);
                    Assert.InRange(position.At<double>(2) - Positions[view].Z, -30, 30);
                }
            }
        }
    }
}
