using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using OpenCvSharp;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

namespace DataCollectApp.Tests
{
    /// <summary>
    /// Synthetic calibration scenes and the program started on them: two dark 600 mm boards a
    /// view on a light floor, seen by fisheye cameras (the shipped intrinsics) at chosen poses.
    /// </summary>
    static class Scene
    {
        /// <summary>Camera centres in mm (z up), Front, Right, Back, Left.</summary>
        public static readonly Point3d[] Positions =
        {
            new Point3d(1800, 5200, 900), new Point3d(2600, 2550, 900), new Point3d(1800, 1300, 900), new Point3d(1000, 2550, 900),
        };

        static readonly Point2d[] Headings = { new Point2d(0, 1), new Point2d(1, 0), new Point2d(0, -1), new Point2d(-1, 0) };

        /// <summary>
        /// Each view's eight board corners in marking order, as the calibration builds them from
        /// the default distances (X 3000, Y 6040, side shifts 3000 and 1500) and 600 mm boards.
        /// </summary>
        static readonly int[][] Corners =
        {
            new[] { 0, 6640, 600, 6640, 600, 6040, 0, 6040, 3000, 6640, 3600, 6640, 3600, 6040, 3000, 6040 },
            new[] { 3600, 3600, 3600, 3000, 3000, 3000, 3000, 3600, 3600, 2100, 3600, 1500, 3000, 1500, 3000, 2100 },
            new[] { 3600, 0, 3000, 0, 3000, 600, 3600, 600, 600, 0, 0, 0, 0, 600, 600, 600 },
            new[] { 0, 1500, 0, 2100, 600, 2100, 600, 1500, 0, 3000, 0, 3600, 600, 3600, 600, 3000 },
        };

        /// <summary>
        /// Writes front.bmp, right.bmp, back.bmp and left.bmp (1280x960) into folder, the cameras
        /// tilted down by tilt degrees, and returns each view's eight corners in image pixels.
        /// </summary>
        public static PointF[][] Render(string folder, double tilt = 45)
        {
            Directory.CreateDirectory(folder);
            string[] names = { "front", "right", "back", "left" };
            PointF[][] marks = new PointF[4][];
            for (int view = 0; view < 4; view++)
            {
                double a = tilt * Math.PI / 180;
                Point2d h = Headings[view];
                Point3d f = new Point3d(Math.Cos(a) * h.X, Math.Cos(a) * h.Y, -Math.Sin(a));
                Point3d r = new Point3d(h.Y, -h.X, 0);
                Point3d d = new Point3d(f.Y * r.Z - f.Z * r.Y, f.Z * r.X - f.X * r.Z, f.X * r.Y - f.Y * r.X);
                Mat rotation = new Mat(3, 3, MatType.CV_64FC1);
                rotation.SetArray(new[] { r.X, r.Y, r.Z, d.X, d.Y, d.Z, f.X, f.Y, f.Z });
                Mat rvec = new Mat(), tvec = -(rotation * Mat.FromArray(new[] { Positions[view].X, Positions[view].Y, Positions[view].Z }));
                Cv2.Rodrigues(rotation, rvec);
                Func<Point3d[], Point2d[]> project = points =>
                {
                    Mat image = new Mat();
                    Cv2.FishEye.ProjectPoints(Mat.FromArray(points), image, rvec, tvec,
                        Mat.FromArray(new double[,] { { 330, 0, 640 }, { 0, 330, 480 }, { 0, 0, 1 } }), new Mat(4, 1, MatType.CV_64FC1, Scalar.All(0)), 0, null);
                    image.GetArray(out Point2d[] pixels);
                    return pixels;
                };

                int[] c = Corners[view];
                Point3d[] corners = Enumerable.Range(0, 8).Select(i => new Point3d(c[2 * i], c[2 * i + 1], 0)).ToArray();
                Mat picture = new Mat(960, 1280, MatType.CV_8UC3, Scalar.All(200));
                Action<Point3d[]> fill = quad => Cv2.FillPoly(picture, new[] { project(Enumerable.Range(0, 160)
                    .Select(i => quad[i / 40] + (quad[(i / 40 + 1) % 4] - quad[i / 40]) * (i % 40 / 40.0)).ToArray())
                    .Select(p => new OpenCvSharp.Point(p.X * 16, p.Y * 16)) }, Scalar.All(30), LineTypes.AntiAlias, 4);
                // Each board, and a quarter-size tab diagonally outside each of its corners, so
                // that every corner is a chessboard-like crossing.
                for (int i = 0; i < 8; i++)
                {
                    Point3d corner = corners[i], u = (corner - corners[i / 4 * 4 + (i + 1) % 4]) * 0.25, w = (corner - corners[i / 4 * 4 + (i + 3) % 4]) * 0.25;
                    fill(new[] { corner, corner + u, corner + u + w, corner + w });
                    if (i % 4 == 0)
                        fill(corners.Skip(i).Take(4).ToArray());
                }
                Cv2.ImWrite(Path.Combine(folder, names[view] + ".bmp"), picture);
                marks[view] = project(corners).Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
            }
            return marks;
        }

        /// <summary>
        /// Makes a fresh working directory three folders below a root that holds the shipped
        /// common/camera parameters, as the build output folder lies below the project.
        /// </summary>
        public static string FreshWorkingDirectory()
        {
            string root = Path.Combine(Path.GetTempPath(), "dca-" + Guid.NewGuid().ToString("N"));
            string work = Path.Combine(root, "bin", "Debug", "net48");
            string intrinsics = Path.Combine(root, "common", "camera parameters");
            Directory.CreateDirectory(work);
            Directory.CreateDirectory(intrinsics);
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "common", "camera parameters");
            foreach (string file in Directory.GetFiles(shipped))
                File.Copy(file, Path.Combine(intrinsics, Path.GetFileName(file)));
            Environment.CurrentDirectory = work;
            return work;
        }

        /// <summary>
        /// Starts Program.Main with args; once its window is up, runs job on it, then closes it.
        /// </summary>
        public static void RunProgram(Action<CameraCalibrationForm> job, params string[] args)
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                CameraCalibrationForm form = (CameraCalibrationForm)Application.OpenForms[0];
                try
                {
                    job(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                form.Close();
            };
            // The Emgu.CV replacement starts OpenCV's windowing when it loads, which the program
            // does before its window; Application.Idle would start Windows Forms first.
            RuntimeHelpers.RunModuleConstructor(typeof(Emgu.CV.Mat).Module.ModuleHandle);
            Application.Idle += idle;
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Log(Form form)
        {
            return Find<RichTextBox>(form, "CalibrationStatus_textbox").Text;
        }

        /// <summary>Raises a control's protected On... event method, as a user's action would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump(50);
        }

        /// <summary>Clicks a point of a full-size image on the view's picture box.</summary>
        public static void Click(Form form, int view, PointF pixel)
        {
            string[] boxes = { "Front_pictureBox", "Right_pictureBox", "Rear_pictureBox", "Left_pictureBox" };
            Find<TabControl>(form, "ImageViewer_tabControl").SelectedIndex = view;
            PictureBox box = Find<PictureBox>(form, boxes[view]);
            Point at = new Point((int)Math.Round(pixel.X * box.Width / 1280), (int)Math.Round(pixel.Y * box.Height / 960));
            Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        public static void MarkAll(Form form, PointF[][] marks)
        {
            for (int view = 0; view < 4; view++)
                foreach (PointF mark in marks[view])
                    Click(form, view, mark);
        }

        /// <summary>
        /// Closes each message box that the window opens from now on, as its user would, and
        /// returns the list that collects their texts.
        /// </summary>
        public static List<string> DismissMessageBoxes(Form main)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
                {
                    texts.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    box.Close();
                }
            };
            main.FormClosed += (sender, e) => timer.Dispose();
            timer.Start();
            return texts;
        }

        /// <summary>Lets the window handle its messages for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
