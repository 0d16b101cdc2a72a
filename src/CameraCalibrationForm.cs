/*
 * A form for placing calibration points by hand on four camera views (front, right, rear, left)
 * and then running extrinsic calibration through CCameraCalibration. The constructor reads
 * settings from an ini file and initialises the calibration object. Initialization then loads the
 * full-size images into _imagesbuffer, makes box-sized copies in _rescaleimagesbuffer, and starts
 * a background loop that keeps redrawing the selected tab with its marks. Mouse-up clicks are
 * scaled to full-image pixels and stored in the calibration object's dicCornerPoints, which the
 * draw loop reads. Calibrate checks the typed distances against tolerances and copies the shift
 * values before it calls CameraExtrinsicCalibration. Closing the form cancels the draw loop and
 * raises the close event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace DataCollectApp
{
    public partial class CameraCalibrationForm : Form
    {
        /// <summary>
        /// Raised by NoticeCalibrationFormClosed once the draw task has finished after closing,
        /// with this form as sender and null event args.
        /// </summary>
        public event EventHandler CameraCalibrationFormClose_event;
        /// <summary>
        /// Read from the ini "Test Mode Switch" key; when true, Initialization loads images from a
        /// folder instead of through the calibration object.
        /// </summary>
        private bool TestMode;
        /// <summary>
        /// Compared with "AD" in the constructor to decide whether the save-settings, verify and
        /// world-position controls are visible; null when there is no ini file.
        /// </summary>
        private string UserLevel;
        private CCameraCalibration _calibrationInstance;
        /// <summary>
        /// Full-resolution images; index 0..3 matches the tab order Front, Right, Rear, Left and
        /// the CameraView value minus one.
        /// </summary>
        private List<Image<Bgr, byte>> _imagesbuffer = new List<Image<Bgr, byte>>();
        /// <summary>
        /// The same images resized to the picture-box size; each redraw clones one of these so the
        /// marks are never drawn onto the cached copy.
        /// </summary>
        private List<Image<Bgr, byte>> _rescaleimagesbuffer = new List<Image<Bgr, byte>>();
        /// <summary>
        /// Last mouse position in picture-box pixels; Point is a struct, so passing it on to
        /// ZoomImageCropAndShow hands over a copy.
        /// </summary>
        private Point ROILocation;
        private Image<Bgr, byte> ROIImage;
        /// <summary>
        /// Full image size divided by picture-box size, set once in Initialization from the first
        /// image; DrawCorner divides by it to place marks on the resized images.
        /// </summary>
        private PointF fScale;
        private Task DrawingTask;
        /// <summary>
        /// Total number of points across all views; calibration needs 8 per view in
        /// dicCornerPoints.
        /// </summary>
        private int iCornerPointsNumber = 0;
        /// <summary>
        /// Per-view point counts indexed by view minus one, each capped at 8 by PictureMouseClick.
        /// </summary>
        private int[] arrayCornerPointsNumber = new int[4];
        private Size ROISize = new Size(41, 41);
        /// <summary>
        /// Cancelled in FormClosing; the draw loop checks it only after a redraw throws.
        /// </summary>
        private CancellationTokenSource DrawTask_cts = new CancellationTokenSource();
        private bool bDrawTaskClosed = false;
        /// <summary>
        /// False only when InitializeCameraCalibration reports Error; while false, clicking never
        /// enables Calibrate.
        /// </summary>
        private bool bInitializeCameraCalibration = false;
        /// <summary>
        /// Largest allowed difference between DirectionGap and the typed distance; without an ini
        /// file both tolerances stay 0, so the typed value must equal DirectionGap exactly.
        /// </summary>
        private int X_GapTolerance;
        private int Y_GapTolerance;

        #region Form event process
        /// <summary>
        /// Builds the controls only; _calibrationInstance stays null and no images are loaded.
        /// </summary>
        public CameraCalibrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: controls are built, settings are read, the calibration object is
        /// initialised, and only then does Initialization load images and start drawing.
        /// </summary>
        public CameraCalibrationForm(CCameraCalibration calibrationInstance)
        {
            InitializeComponent();

            // These stay disabled until points are clicked (Delete), all points are placed
            // (Calibrate) or a calibration has run (Save).
            DeletePoint_btn.Enabled = false;
            Calibrate_btn.Enabled = false;
            SaveFile_btn.Enabled = false;
            SaveFile_btn.ImageAlign = ContentAlignment.MiddleRight;

            _calibrationInstance = calibrationInstance;

            // The path is built from the current working directory, not the executable's folder.
            // If the file is missing, the text boxes keep their designer defaults (3000, 6040 and
            // zeros).
            string iniFile = System.Environment.CurrentDirectory + "\\defaultSetting.ini";
            if (System.IO.File.Exists(iniFile))
            {
                DirectionXGap_txtbx.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Direction X distance", "", iniFile);
                DirectionYGap_txtbx.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Direction Y distance", "", iniFile);
                // A missing key reads as an empty string, and Convert.ToBoolean throws on that, so
                // the ini must hold True or False here.
                TestMode = Convert.ToBoolean(Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Test Mode Switch", "", iniFile));
                UserLevel = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "AD", "", iniFile);

                Right_Upper_shift.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Right Side Upper Shift", "", iniFile);
                Right_Lower_shift.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Right Side Lower Shift", "", iniFile);
                Left_Upper_shift.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Left Side Upper Shift", "", iniFile);
                Left_Lower_shift.Text = Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Left Side Lower Shift", "", iniFile);

                // Convert.ToInt32 throws on empty or non-numeric text, so both tolerance keys must
                // hold integers.
                X_GapTolerance = Convert.ToInt32(Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "X Gap Tolerance", "", iniFile));
                Y_GapTolerance = Convert.ToInt32(Common.Dalrovio.Utility.uFile.ReadIniFileString("Calibration", "Y Gap Tolerance", "", iniFile));
            }

            if (UserLevel == "AD")
            {
                SaveDefaultSetting_btn.Visible = true;
                Verify_btn.Visible = true;
                WorldPosition_txtbx.Visible = true;
                WorldPosition_lbl.Visible = true;
            }
            else
            {
                SaveDefaultSetting_btn.Visible = false;
                Verify_btn.Visible = false;
                WorldPosition_txtbx.Visible = false;
                WorldPosition_lbl.Visible = false;
            }


            // Initialize CCameraCalibration instance
            string bufferMessage = "";
            // A Warning status still counts as initialised; only Error clears the flag.
            DebugLevel initial_status = _calibrationInstance.InitializeCameraCalibration(ref bufferMessage);

            if (initial_status == DebugLevel.Error)
            {
                bInitializeCameraCalibration = false;
            }
            else
            {
                bInitializeCameraCalibration = true;
            }

            // The result is logged whatever the status; Initialization runs next even after an
            // Error, and its return value is not used here.
            DebugView_outputMessage(initial_status, bufferMessage);

            Initialization();

        }

        /// <summary>
        /// Loads the four views and prepares the display. Test mode reads a folder and needs at
        /// least four images; otherwise the status from LoadImage decides. Only an Info status
        /// fills the boxes, computes fScale, builds the resized buffer and starts the draw task, so
        /// a Warning leaves the views empty.
        /// </summary>
        private DebugLevel Initialization()
        {
            DebugLevel status = DebugLevel.Info;
            string bufferMessage = "";


            // LOAD IMAGE BUFFER
            if (TestMode)
            {
                _calibrationInstance.LoadImage(@".\camera calibration\images\", ref _imagesbuffer);
                // Indices 0..3 are read below, so fewer than four images is treated as an error.
                if (_imagesbuffer.Count < 4)
                {
                    bufferMessage = "Image buffer is empty!!";
                    status = DebugLevel.Error;
                }
                else
                {
                    bufferMessage = "Success for loading image buffer";
                    status = DebugLevel.Info;
                }
                DebugView_outputMessage(status, bufferMessage);
            }
            else
            {
                status = _calibrationInstance.LoadImage(ref _imagesbuffer);

                if (status == DebugLevel.Error)
                {
                    bufferMessage = "Image buffer is empty!!";
                }
                else
                {
                    bufferMessage = "Success for loading image buffer";
                }
                DebugView_outputMessage(status, bufferMessage);
            }

            // Initial form components
            if (status == DebugLevel.Info)
            {

                // load image to pictureBox    
                this.Front_pictureBox.Image = _imagesbuffer[0].ToBitmap();
                this.Right_pictureBox.Image = _imagesbuffer[1].ToBitmap();
                this.Rear_pictureBox.Image = _imagesbuffer[2].ToBitmap();
                this.Left_pictureBox.Image = _imagesbuffer[3].ToBitmap();

                // For example, a 1280x960 image in a 792x484 box gives fScale of about (1.616,
                // 1.983).
                this.fScale.X = (float)_imagesbuffer[0].Width / Front_pictureBox.Size.Width;
                this.fScale.Y = (float)_imagesbuffer[0].Height / Front_pictureBox.Size.Height;

                // Every image is resized to the front box's size; the four designer boxes all
                // share that 792x484 size.
                foreach (Image<Bgr, byte> image in _imagesbuffer)
                {
                    Mat dstImage = new Mat();
                    CvInvoke.Resize(image, dstImage, Front_pictureBox.Size, 0, 0, Inter.Cubic);

                    _rescaleimagesbuffer.Add(dstImage.ToImage<Bgr, byte>());
                }

                // The token is also passed to Task.Run, so a token cancelled before scheduling
                // keeps the loop from starting at all.
                DrawingTask = Task.Run(() => DrawCornerOnPictureTask(DrawTask_cts.Token), DrawTask_cts.Token);
            }

            return status;
        }

        /// <summary>
        /// Used by ShowCornerOnPicture to call itself again on the UI thread.
        /// </summary>
        private delegate void DrawCornerOnPictureDelegate();

        /// <summary>
        /// Appends a timestamped, prefixed line to the status box. Info is black, Warning orange
        /// and Error red. Levels outside these three are appended with no prefix and the current
        /// colour, and None writes nothing.
        /// </summary>
        private void DebugView_outputMessage(DebugLevel level, string message)
        {
            switch (level)
            {
                case DebugLevel.Info:
                    {
                        // With no selection, setting SelectionColor before AppendText colours the
                        // text that is appended next.
                        CalibrationStatus_textbox.SelectionColor = Color.Black;
                        message = "[Info] " + message;
                        break;
                    }
                case DebugLevel.Warning:
                    {
                        CalibrationStatus_textbox.SelectionColor = Color.Orange;
                        message = "[Warning] " + message;
                        break;
                    }
                case DebugLevel.Error:
                    {
                        CalibrationStatus_textbox.SelectionColor = Color.Red;
                        message = "[Error] " + message;
                        break;
                    }
                default:
                    break;
            }

            if (level.CompareTo(DebugLevel.None) != 0)
                CalibrationStatus_textbox.AppendText(DateTime.Now.ToString() + ": " + message + System.Environment.NewLine);

        }

        #endregion

        #region Function process

        /// <summary>
        /// Records one click for a view. i is the view value minus one and indexes the buffers and
        /// counters. A view that already has 8 points ignores further clicks.
        /// </summary>
        private void PictureMouseClick(CameraView viewindex, PointF _point)
        {
            int i = (int)(viewindex - 1);
            if (arrayCornerPointsNumber[i] == 8)
                return;

            DeletePoint_btn.Enabled = true;
            this.iCornerPointsNumber++;
            this.arrayCornerPointsNumber[i]++;

            // Clicks arrive in picture-box pixels, so they are scaled to full-resolution image
            // pixels before storing. For example, with a 1280x960 image and a 792x484 box,
            // the scale X is about 1.616 and a click at X=396 is stored as about 640. The scale is
            // taken from the box as shown: under Mono the tab pages are laid out again when the
            // window opens, so the box can differ from the size fScale was taken at.
            _point.X = _point.X * _imagesbuffer[i].Width / Front_pictureBox.Width;
            _point.Y = _point.Y * _imagesbuffer[i].Height / Front_pictureBox.Height;

            // The full-resolution point goes into the calibration object's list for the view,
            // which the draw loop and calibration both read.
            _calibrationInstance.dicCornerPoints[viewindex].Add(_point);

            // Resets the view to its clean resized image; the marks return on the draw loop's next
            // pass if this tab is selected.
            switch (viewindex)
            {
                case CameraView.Front:
                    {
                        Front_pictureBox.Image = _rescaleimagesbuffer[i].ToBitmap();
                        break;
                    }
                case CameraView.Right:
                    {
                        Right_pictureBox.Image = _rescaleimagesbuffer[i].ToBitmap();
                        break;
                    }
                case CameraView.Back:
                    {
                        Rear_pictureBox.Image = _rescaleimagesbuffer[i].ToBitmap();
                        break;
                    }
                case CameraView.Left:
                    {
                        Left_pictureBox.Image = _rescaleimagesbuffer[i].ToBitmap();
                        break;
                    }
            }
            // With four views in dicCornerPoints this needs 32 points in total, for example 8 on
            // each tab.
            if (bInitializeCameraCalibration)
                if (iCornerPointsNumber == 8 * _calibrationInstance.dicCornerPoints.Count)
                    Calibrate_btn.Enabled = true;
        }

        /// <summary>
        /// Draws a red cross, 10 pixels each way, at every point onto the given image and returns
        /// that same image. For example, a stored (640, 480) with fScale (1.616, 1.983) lands at
        /// about (396, 242), with the horizontal line from 386 to 406.
        /// </summary>
        private Image<Bgr, byte> DrawCorner(Image<Bgr, byte> image, List<PointF> corner_points)
        {
            Point pCornerPoint = new Point();
            for (int j = 0; j < corner_points.Count; j++)
            {
                // Stored points are in full-image pixels; dividing by fScale maps them back onto
                // the resized image the picture box shows.
                pCornerPoint.X = (int)(corner_points[j].X / fScale.X);
                pCornerPoint.Y = (int)(corner_points[j].Y / fScale.Y);

                Point pStart = pCornerPoint;
                Point pEnd = pCornerPoint;

                pStart.X -= 10;
                pEnd.X += 10;
                // The colour is given in Bgr order, so (0, 0, 255) is red.
                CvInvoke.Line(image, pStart, pEnd, new MCvScalar(0, 0, 255), 1, LineType.EightConnected);

                pStart = pCornerPoint;
                pEnd = pCornerPoint;

                pStart.Y -= 10;
                pEnd.Y += 10;
                CvInvoke.Line(image, pStart, pEnd, new MCvScalar(0, 0, 255), 1, LineType.EightConnected);
            }
            return image;
        }

        /// <summary>
        /// Redraws the marks on the selected tab. Called from the background task, it re-enters
        /// itself through Invoke so the controls are touched only on the UI thread.
        /// </summary>
        private void ShowCornerOnPicture()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    DrawCornerOnPictureDelegate fun = new DrawCornerOnPictureDelegate(ShowCornerOnPicture);
                    // Invoke waits for the UI thread; any exception, including one from a form
                    // that is gone, is rethrown to the draw loop.
                    this.Invoke(fun);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else
            {
                Image<Bgr, byte> image = null;
                Image replaced = null;
                // Only the selected tab is redrawn; its resized image is cloned so the marks never
                // build up on the cached copy. The clone and the bitmap it replaces are disposed.
                switch (ImageViewer_tabControl.SelectedIndex)
                {
                    case 0:
                        image = DrawCorner(_rescaleimagesbuffer[0].Clone(), _calibrationInstance.dicCornerPoints[CameraView.Front]);
                        replaced = this.Front_pictureBox.Image;
                        this.Front_pictureBox.Image = image.ToBitmap();
                        break;
                    case 1:
                        image = DrawCorner(_rescaleimagesbuffer[1].Clone(), _calibrationInstance.dicCornerPoints[CameraView.Right]);
                        replaced = this.Right_pictureBox.Image;
                        this.Right_pictureBox.Image = image.ToBitmap();
                        break;
                    case 2:
                        image = DrawCorner(_rescaleimagesbuffer[2].Clone(), _calibrationInstance.dicCornerPoints[CameraView.Back]);
                        replaced = this.Rear_pictureBox.Image;
                        this.Rear_pictureBox.Image = image.ToBitmap();
                        break;
                    case 3:
                        image = DrawCorner(_rescaleimagesbuffer[3].Clone(), _calibrationInstance.dicCornerPoints[CameraView.Left]);
                        replaced = this.Left_pictureBox.Image;
                        this.Left_pictureBox.Image = image.ToBitmap();
                        break;
                    default:
                        break;
                }
                replaced?.Dispose();
                image?.Dispose();
            }
        }

        /// <summary>
        /// Redraws about every 10 ms. An exception before cancellation is swallowed and the loop
        /// goes on; the loop returns only when a redraw throws after the token is cancelled,
        /// setting bDrawTaskClosed first.
        /// </summary>
        private void DrawCornerOnPictureTask(CancellationToken token)
        {
            while (true)
            {
                try
                {
                    ShowCornerOnPicture();
                    // Spins and yields for 10 ms, since the condition never becomes true.
                    SpinWait.SpinUntil(() => false, 10);
                }
                catch (Exception)
                {

                    if (token.IsCancellationRequested)
                    {
                        bDrawTaskClosed = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a 41x41 crop of the full-resolution image around the mouse in the zoom box. The
        /// parameter hides the field of the same name, and Point is a struct, so the field is not
        /// changed here.
        /// </summary>
        private void ZoomImageCropAndShow(int index, Point ROILocation)
        {
            if (_imagesbuffer.Count != 0)
            {
                // The mouse point is turned into full-image pixels and moved back by 20 so the
                // 41x41 ROI is centred on the cursor. For example, a box point at 100 with scale
                // 1.616 gives 161-20 = 141. The scale is taken from the box as shown, as for clicks.
                ROILocation.X = (int)(ROILocation.X * (float)_imagesbuffer[index].Width / Front_pictureBox.Width) - 20;
                ROILocation.Y = (int)(ROILocation.Y * (float)_imagesbuffer[index].Height / Front_pictureBox.Height) - 20;

                // Outside these fixed bounds nothing is cropped and the zoom box keeps its last
                // image.
                if (ROILocation.X >= 20 && ROILocation.Y >= 20 &&
                    ROILocation.X <= 1259 && ROILocation.Y <= 939)
                {
                    // The previous crop and zoom bitmap are disposed once replaced.
                    ROIImage?.Dispose();
                    Image replaced = ZoomArea_pictureBox.Image;
                    _calibrationInstance.CropImageROI(_imagesbuffer[index].Clone(), ref ROIImage, ROILocation, ROISize);
                    ZoomArea_pictureBox.Image = ROIImage.ToBitmap();
                    replaced?.Dispose();
                }
            }
        }
        #endregion

        #region UI event process

        /// <summary>
        /// MouseDown does nothing on any view; points are added on MouseUp, so a press and release
        /// counts as one click.
        /// </summary>
        private void Front_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The resized buffer is non-empty only after Initialization succeeded, so clicks before
        /// then are ignored.
        /// </summary>
        private void Front_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {

            PointF _p = e.Location;
            if (_rescaleimagesbuffer.Count != 0)
            {
                PictureMouseClick(CameraView.Front, _p);
            }
        }

        /// <summary>
        /// Index 0 picks the front image; the other views pass 1, 2 and 3.
        /// </summary>
        private void Front_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            ROILocation.X = e.Location.X;
            ROILocation.Y = e.Location.Y;
            ZoomImageCropAndShow(0, ROILocation);
        }

        private void Right_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as the front handler, for the right view.
        /// </summary>
        private void Right_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {

            PointF _p = e.Location;
            if (_rescaleimagesbuffer.Count != 0)
            {
                PictureMouseClick(CameraView.Right, _p);
            }
        }

        private void Right_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            ROILocation.X = e.Location.X;
            ROILocation.Y = e.Location.Y;
            ZoomImageCropAndShow(1, ROILocation);
        }

        private void Rear_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as the front handler, for the rear view, which is CameraView.Back.
        /// </summary>
        private void Rear_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {

            PointF _p = e.Location;
            if (_rescaleimagesbuffer.Count != 0)
            {
                PictureMouseClick(CameraView.Back, _p);
            }
        }

        private void Rear_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            ROILocation.X = e.Location.X;
            ROILocation.Y = e.Location.Y;
            // Passes e.Location directly, which holds the same values just copied into the field.
            ZoomImageCropAndShow(2, e.Location);
        }

        private void Left_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Same as the front handler, for the left view.
        /// </summary>
        private void Left_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {

            PointF _p = e.Location;
            if (_rescaleimagesbuffer.Count != 0)
            {
                PictureMouseClick(CameraView.Left, _p);
            }
        }

        private void Left_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            ROILocation.X = e.Location.X;
            ROILocation.Y = e.Location.Y;
            ZoomImageCropAndShow(3, e.Location);
        }

        /// <summary>
        /// Removes the last point on the selected tab. The total is decreased under the same
        /// per-tab count &gt; 0 check, so both counts fall together. For example, with 3 front
        /// points and 10 in total, the total becomes 9, the front count 2, and index 2 is removed.
        /// </summary>
        private void DeletePoint_btn_Click(object sender, EventArgs e)
        {
            // Any change to the point set needs a new calibration before saving, so Save and
            // Calibrate are both disabled.
            SaveFile_btn.Enabled = false;

            if (iCornerPointsNumber >= 1 && arrayCornerPointsNumber[ImageViewer_tabControl.SelectedIndex] > 0)
                iCornerPointsNumber--;

            if (iCornerPointsNumber == 0)
                DeletePoint_btn.Enabled = false;

            if (Calibrate_btn.Enabled)
                Calibrate_btn.Enabled = false;

            switch (ImageViewer_tabControl.SelectedIndex)
            {
                case 0:
                    if (arrayCornerPointsNumber[0] > 0)
                    {
                        // RemoveAt(count - 1) relies on the per-view counter equalling the length
                        // of that view's list.
                        _calibrationInstance.dicCornerPoints[CameraView.Front].RemoveAt(arrayCornerPointsNumber[0] - 1);
                        arrayCornerPointsNumber[0]--;
                    }
                    break;
                case 1:
                    if (arrayCornerPointsNumber[1] > 0)
                    {
                        _calibrationInstance.dicCornerPoints[CameraView.Right].RemoveAt(arrayCornerPointsNumber[1] - 1);
                        arrayCornerPointsNumber[1]--;
                    }
                    break;
                case 2:
                    if (arrayCornerPointsNumber[2] > 0)
                    {
                        _calibrationInstance.dicCornerPoints[CameraView.Back].RemoveAt(arrayCornerPointsNumber[2] - 1);
                        arrayCornerPointsNumber[2]--;
                    }
                    break;
                case 3:
                    if (arrayCornerPointsNumber[3] > 0)
                    {
                        _calibrationInstance.dicCornerPoints[CameraView.Left].RemoveAt(arrayCornerPointsNumber[3] - 1);
                        arrayCornerPointsNumber[3]--;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks the typed X and Y distances against DirectionGap, then places the shifts and runs
        /// calibration. For example, typed 3000, DirectionGap.X 2985 and tolerance 20 give a
        /// difference of 15, so the check passes and X becomes 3000. Both axes are checked before
        /// stopping, so both errors can be reported.
        /// </summary>
        private void Calibrate_btn_Click(object sender, EventArgs e)
        {
            bool wrongDistance = false;

            // Convert.ToInt32 throws if the distance text is not an integer.
            if (Math.Abs(_calibrationInstance.DirectionGap.X - Convert.ToInt32(DirectionXGap_txtbx.Text)) > X_GapTolerance)
            {
                string message = @"Wrong X distance. Please check the location of chessboard";
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DebugView_outputMessage(DebugLevel.Error, message);
                wrongDistance = true;
            }
            else
            {
                _calibrationInstance.DirectionGap.X = Convert.ToInt32(DirectionXGap_txtbx.Text);
            }

            if (Math.Abs(_calibrationInstance.DirectionGap.Y - Convert.ToInt32(DirectionYGap_txtbx.Text)) > Y_GapTolerance)
            {
                string message = "Wrong Y distance. Please check the location of chessboard.";
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DebugView_outputMessage(DebugLevel.Error, message);
                wrongDistance = true;
            }
            else
            {
                _calibrationInstance.DirectionGap.Y = Convert.ToInt32(DirectionYGap_txtbx.Text);
            }

            if (!wrongDistance)
            {
                // The button is only enabled at full count, but the count is checked again here.
                if (iCornerPointsNumber < 8 * _calibrationInstance.dicCornerPoints.Count)
                {
                    string message = @"The number of corner points isn't correct";
                    MessageBox.Show(message + "\nPlease check.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DebugView_outputMessage(DebugLevel.Error, message);
                }
                else
                {
                    // Only the Y parts of the four shifts come from the text boxes; every X part
                    // is set to 0.
                    _calibrationInstance.LeftSideLowerChessboardShift.X = 0;
                    _calibrationInstance.LeftSideLowerChessboardShift.Y = Convert.ToInt32(Left_Lower_shift.Text);
                    _calibrationInstance.LeftSideUpperChessboardShift.X = 0;
                    _calibrationInstance.LeftSideUpperChessboardShift.Y = Convert.ToInt32(Left_Upper_shift.Text);
                    _calibrationInstance.RightSideLowerChessboardShift.X = 0;
                    _calibrationInstance.RightSideLowerChessboardShift.Y = Convert.ToInt32(Right_Lower_shift.Text);
                    _calibrationInstance.RightSideUpperChessboardShift.X = 0;
                    _calibrationInstance.RightSideUpperChessboardShift.Y = Convert.ToInt32(Right_Upper_shift.Text);

                    // The chart size comes from hidden boxes whose designer default is 600.
                    _calibrationInstance.ChartSize.X = Convert.ToInt32(chartXsize.Text);
                    _calibrationInstance.ChartSize.Y = Convert.ToInt32(chartYsize.Text);

                    string bufferMessage = "";
                    // The status sets bCalibrationStatus; Save is enabled after both success and
                    // failure.
                    DebugLevel status = _calibrationInstance.CameraExtrinsicCalibration(ref bufferMessage);
                    if (status == DebugLevel.Info)
                    {
                        _calibrationInstance.bCalibrationStatus = true;
                        bufferMessage = "Calibration Success";
                    }
                    else
                    {
                        _calibrationInstance.bCalibrationStatus = false;
                        bufferMessage = "Calibration Failure: " + bufferMessage;
                    }
                    SaveFile_btn.Enabled = true;
                    DebugView_outputMessage(status, bufferMessage);
                }
            }
        }

        /// <summary>
        /// Calls SaveData on the calibration object; what is written is decided there.
        /// </summary>
        private void SaveFile_btn_Click(object sender, EventArgs e)
        {
            _calibrationInstance.SaveData();
        }

        /// <summary>
        /// Because this handler is async void, WinForms carries on closing at the await, and the
        /// close event below is raised only after the draw task has finished.
        /// </summary>
        private async void CameraCalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DrawTask_cts.IsCancellationRequested)
            {
                DrawTask_cts.Cancel();
            }

            if (DrawingTask != null)
            {
                // Only a task in the Running state is awaited; in any other state the event is
                // raised at once.
                if (DrawingTask.Status == TaskStatus.Running)
                    await DrawingTask;
            }

            NoticeCalibrationFormClosed();
        }

        /// <summary>
        /// Invokes the handlers with this form as sender and null event args.
        /// </summary>
        private void NoticeCalibrationFormClosed()
        {
            if (CameraCalibrationFormClose_event != null)
                CameraCalibrationFormClose_event(this, null);
        }

        /// <summary>
        /// Writes back only the two distances and the four shifts, and only if the ini file already
        /// exists; the tolerances, test mode and user level are not written.
        /// </summary>
        private void SaveDefaultSetting_btn_Click(object sender, EventArgs e)
        {
            string iniFile = System.Environment.CurrentDirectory + "\\defaultSetting.ini";
            if (System.IO.File.Exists(iniFile))
            {
                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Direction X distance", DirectionXGap_txtbx.Text, iniFile);
                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Direction Y distance", DirectionYGap_txtbx.Text, iniFile);

                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Right Side Upper Shift", Right_Upper_shift.Text, iniFile);
                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Right Side Lower Shift", Right_Lower_shift.Text, iniFile);
                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Left Side Upper Shift", Left_Upper_shift.Text, iniFile);
                Common.Dalrovio.Utility.uFile.WriteIniFileString("Calibration", "Left Side Lower Shift", Left_Lower_shift.Text, iniFile);
            }
        }

        /// <summary>
        /// Parses the text box as "X,Y,Z", for example "100,0,0", and asks the calibration object
        /// to project that world point on a clone of the selected view's image. The view value is
        /// the tab index plus one.
        /// </summary>
        private void Verify_btn_Click(object sender, EventArgs e)
        {
            int curIndex = ImageViewer_tabControl.SelectedIndex;
            string[] buffer = WorldPosition_txtbx.Text.Split(',');

            if (buffer.Length != 3)
            {
                DebugView_outputMessage(DebugLevel.Error, "World postion length != 3. Check textbox format of world postion. Must be X,Y,Z");
                return;
            }
            else
            {
                MCvPoint3D32f WorldPosition = new MCvPoint3D32f(
                    (float)Convert.ToDouble(buffer[0]),
                    (float)Convert.ToDouble(buffer[1]),
                    (float)Convert.ToDouble(buffer[2]));
                _calibrationInstance.TransformWorldPositionToImagePoint(_imagesbuffer[curIndex].Clone(), (CameraView)(curIndex + 1), WorldPosition);
            }
        }
        #endregion
    }
}
