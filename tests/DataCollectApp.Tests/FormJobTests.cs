using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Dalrovio.Utility;
using Xunit;
using static DataCollectApp.Tests.Scene;

namespace DataCollectApp.Tests
{
    /// <summary>Each job of the Camera Calibration window, through the program as it starts.</summary>
    public class FormJobTests
    {
        static readonly string Today = DateTime.Now.ToString("yyyy_MM_dd");

        /// <summary>A fresh start on four rendered images, with the store path set apart from the working directory.</summary>
        static PointF[][] Prepare(out string work, out string store)
        {
            work = FreshWorkingDirectory();
            // The store sits beside work, so files found there are not the working-directory
            // copies.
            store = Path.Combine(work, "..", "store");
            PointF[][] marks = Render(Path.Combine(work, "camera calibration", "images"));
            // This empty run lets the start write defaultSetting.ini. StorePath is set afterwards,
            // so later runs read it.
            RunProgram(form => { });
            uFile.WriteIniFileString("General", "StorePath", store, Path.Combine(work, "defaultSetting.ini"));
            return marks;
        }

        static void Calibrate(Form form, PointF[][] marks)
        {
            MarkAll(form, marks);
            Find<Button>(form, "Calibrate_btn").PerformClick();
        }

        [Fact]
        public void MovingOverAnImageShowsTheCropWithACrosshair()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            RunProgram(form =>
            {
                Find<TabControl>(form, "ImageViewer_tabControl").SelectedIndex = 2;
                PictureBox box = Find<PictureBox>(form, "Rear_pictureBox");
                // The cursor goes to a quarter of the width and half of the height.
                Raise(box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, box.Width / 4, box.Height / 2, 0));
                Bitmap zoom = (Bitmap)Find<PictureBox>(form, "ZoomArea_pictureBox").Image;
                // The crop is 41 by 41 around the cursor, so (20, 20) is the crosshair centre, and
                // (5, 5) off the crosshair shows the image's own 200 grey.
                Assert.Equal(new Size(41, 41), zoom.Size);
                Assert.True(IsRed(zoom.GetPixel(20, 20)));
                Assert.Equal(Color.FromArgb(200, 200, 200), zoom.GetPixel(5, 5));
            });
        }

        [Fact]
        public void ClicksMarkCornersThatDeletePointRemovesAndAllEnableCalibrate()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            RunProgram(form =>
            {
                CCameraCalibration calibration = (CCameraCalibration)Field(form, "_calibrationInstance");
                Button calibrate = Find<Button>(form, "Calibrate_btn"), delete = Find<Button>(form, "DeletePoint_btn");
                MarkAll(form, new[] { marks[0], marks[1], marks[2], marks[3].Take(7).ToArray() });
                Assert.False(calibrate.Enabled);
                // The eighth corner completes the view. The later click on the first corner adds
                // nothing, so the count stays 8.
                Click(form, 3, marks[3][7]);
                Click(form, 3, marks[3][0]);
                Assert.Equal(8, calibration.dicCornerPoints[CameraView.Left].Count);
                Assert.True(calibrate.Enabled);

                Pump(300);
                Bitmap shown = (Bitmap)Find<PictureBox>(form, "Left_pictureBox").Image;
                PointF last = calibration.dicCornerPoints[CameraView.Left][7];
                // The mark is looked for 6 pixels right of the last corner, after scaling from the
                // 1280 by 960 image to the shown bitmap.
                Assert.True(IsRed(shown.GetPixel((int)(last.X * shown.Width / 1280) + 6, (int)(last.Y * shown.Height / 960))));
                Pump(100);
                // After more pumping the bitmap read earlier has been disposed by the redraw, and
                // GetPixel on a disposed Bitmap throws ArgumentException.
                Assert.Throws<ArgumentException>(() => shown.GetPixel(0, 0));

                // Delete removes only the last corner, leaves the earlier ones in place and
                // disables Calibrate again.
                delete.PerformClick();
                Assert.False(calibrate.Enabled);
                Assert.Equal(7, calibration.dicCornerPoints[CameraView.Left].Count);
                Assert.Equal(marks[3][6].X, calibration.dicCornerPoints[CameraView.Left][6].X, 0);
            });
        }

        [Fact]
        public void CalibrateChecksTheDistancesThenWritesTheExtrinsics()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            RunProgram(form =>
            {
                var boxes = DismissMessageBoxes(form);
                // 3100 is refused, while 3000 is accepted below.
                Find<TextBox>(form, "DirectionXGap_txtbx").Text = "3100";
                Calibrate(form, marks);
                Pump(300);
                Assert.Contains("Wrong X distance", Log(form));
                Assert.Contains(boxes, text => text.Contains("Wrong X distance"));
                Assert.False(Directory.Exists(Path.Combine(store, "camera calibration", Today, "camera parameters", "Extrinsic_front.xml")));

                Find<TextBox>(form, "DirectionXGap_txtbx").Text = "3000";
                Find<Button>(form, "Calibrate_btn").PerformClick();
                Assert.Contains("[Info] Calibration Success", Log(form));
            });
            // Extrinsics are written both under the working directory and under the store path.
            foreach (string folder in new[] { work, store })
                foreach (string view in new[] { "front", "right", "back", "left" })
                    Assert.True(File.Exists(Path.Combine(folder, "camera calibration", Today, "camera parameters", "Extrinsic_" + view + ".xml")));
        }

        [Fact]
        public void SaveFileWritesTheImagesAndCorners()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            RunProgram(form =>
            {
                Calibrate(form, marks);
                Find<Button>(form, "SaveFile_btn").PerformClick();
            });
            // Images are checked only under the store path.
            foreach (string view in new[] { "front", "right", "back", "left" })
                Assert.True(File.Exists(Path.Combine(store, "camera calibration", Today, "images", view + ".bmp")));
            foreach (string folder in new[] { work, store })
            {
                string corners = Path.Combine(folder, "camera calibration", Today, "camera parameters", "corners_location.ini");
                // Key numbers count from 1, so Left_Y8 holds the eighth corner, index 7.
                Assert.Equal(marks[3][7].Y, Convert.ToSingle(uFile.ReadIniFileString("Corner Location", "Left_Y8", "", corners)), 0);
            }
        }

        [Fact]
        public void SaveDefaultSettingWritesTheTypedDistances()
        {
            string work = FreshWorkingDirectory();
            RunProgram(form =>
            {
                Find<TextBox>(form, "DirectionYGap_txtbx").Text = "6100";
                Find<TextBox>(form, "Left_Lower_shift").Text = "1400";
                Find<Button>(form, "SaveDefaultSetting_btn").PerformClick();
            });
            string ini = Path.Combine(work, "defaultSetting.ini");
            Assert.Equal("6100", uFile.ReadIniFileString("Calibration", "Direction Y distance", "", ini));
            Assert.Equal("1400", uFile.ReadIniFileString("Calibration", "Left Side Lower Shift", "", ini));
            // An untouched field keeps its default, here 3000.
            Assert.Equal("3000", uFile.ReadIniFileString("Calibration", "Direction X distance", "", ini));
        }

        [Fact]
        public void VerifyProjectsAPointIntoTheSelectedCameraImage()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            RunProgram(form =>
            {
                var boxes = DismissMessageBoxes(form);
                Button verify = Find<Button>(form, "Verify_btn");
                verify.PerformClick();
                Pump(300);
                Assert.Contains(boxes, text => text.Contains("Please do calibration process first"));

                // The position needs all three comma-separated values.
                Find<TextBox>(form, "WorldPosition_txtbx").Text = "1,2";
                verify.PerformClick();
                Assert.Contains("Must be X,Y,Z", Log(form));

                Calibrate(form, marks);
                // Board corner (3000, 3000) of the Right view, taken from the front camera's ground point (1800, 5200).
                Find<TextBox>(form, "WorldPosition_txtbx").Text = "1200,-2200,0";
                Find<TabControl>(form, "ImageViewer_tabControl").SelectedIndex = 1;
                // Verify shows an OpenCV window named "Corner Image" and waits for a key, so
                // xdotool is started before the click to press space there.
                Task<string> key = Task.Run(() => Xdotool("search --sync --name \"Corner Image\" windowfocus --sync key space"));
                verify.PerformClick();
                // Empty error output means xdotool found the window and sent the key.
                Assert.Equal(0, key.Result.Length);

                var image = ((List<Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>>)Field(form, "_imagesbuffer"))[1];
                key = Task.Run(() => Xdotool("search --sync --name \"Corner Image\" windowfocus --sync key space"));
                ((CCameraCalibration)Field(form, "_calibrationInstance")).TransformWorldPositionToImagePoint(image, CameraView.Right, new Emgu.CV.Structure.MCvPoint3D32f(1200, -2200, 0));
                Assert.Equal(0, key.Result.Length);
                // The projected point is drawn in green at the Right view's third mark,
                // marks[1][2].
                Assert.Equal(Color.FromArgb(0, 255, 0), image.ToBitmap().GetPixel((int)Math.Round(marks[1][2].X), (int)Math.Round(marks[1][2].Y)));
            });
        }

        [Fact]
        public void ClosingCancelsTheDrawingTaskAndAnnouncesIt()
        {
            PointF[][] marks = Prepare(out string work, out string store);
            bool announced = false;
            Task drawing = null;
            RunProgram(form =>
            {
                form.CameraCalibrationFormClose_event += (sender, e) => announced = true;
                drawing = (Task)Field(form, "DrawingTask");
                Assert.False(drawing.IsCompleted);
            });
            // After the form closes, the drawing task gets 500 ms of pumping to finish.
            Pump(500);
            Assert.True(drawing.IsCompleted);
            Assert.True(announced);
        }

        static object Field(CameraCalibrationForm form, string name)
        {
            // Private fields are read by name, so renaming one breaks these tests only when they
            // run.
            return typeof(CameraCalibrationForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        static bool IsRed(Color color)
        {
            // The bounds are loose because scaled pixels are seldom pure red.
            return color.R > 200 && color.G < 60 && color.B < 60;
        }

        static string Xdotool(string arguments)
        {
            // Single quotes are removed because the arguments sit inside single quotes for sh.
            // Only the error output is read and returned.
            Process process = Process.Start(new ProcessStartInfo("sh", "-c 'xdotool " + arguments.Replace("'", "") + "'") { UseShellExecute = false, RedirectStandardError = true });
            string errors = process.StandardError.ReadToEnd();
            process.WaitForExit();
            return errors;
        }
    }
}
