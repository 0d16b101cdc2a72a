/*
 * Computes the extrinsic pose of four cameras (front, right, back, left) from chessboard corners
 * picked in one image per camera, then stores and checks the results. InitializeCameraCalibration
 * must run first: it builds the dated output folders, copies and reads per-camera fisheye
 * intrinsics, empties the corner lists and reads the chart gap and angle tolerance. Images reach
 * ImagesBuffer through PushImageToBuffer or LoadImage, and the caller fills dicCornerPoints and
 * the chart fields. CameraExtrinsicCalibration then refines and undistorts the corners, solves PnP
 * against world points from InitChartPoints, checks the angles against the last saved result and
 * writes XML files. SaveData and TransformWorldPositionToImagePoint reuse the same buffers and
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.Util;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Common.Dalrovio.Utility;

namespace DataCollectApp
{
    /// <summary>
    /// This class is implementation of camera external parameter calibration.
    /// </summary>
    public class CCameraCalibration
    {
        #region Member variables
        DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath);
        Size sPatternSize = new Size(6, 8);
        /// <summary>
        /// The order fixes which images LoadImage looks for, and the array's Length sets the four
        /// iterations of SaveData. Each name, without its extension and title-cased, must parse to
        /// a CameraView value.
        /// </summary>
        string[] fileNames = { "front.bmp", "right.bmp", "back.bmp", "left.bmp" }; 
        /// <summary>
        /// Per-camera intrinsic matrices, index-parallel to lDistCoeffs. LoadCameraIntrinsic fills
        /// both in the order it reads the Intrinsic_*.xml files, and the calibration and projection
        /// code look them up by position.
        /// </summary>
        List<Mat> lCameraMatrix = new List<Mat>();
        List<Mat> lDistCoeffs = new List<Mat>();
        public bool bCalibrationStatus;
        /// <summary>
        /// Pixel corners picked for each view. CameraExtrinsicCalibration pairs each list with one
        /// eight-point row of allobjPoints, so each list needs eight points in that row's order,
        /// and SaveData reads exactly eight.
        /// </summary>
        public Dictionary<CameraView, List<PointF>> dicCornerPoints = new Dictionary<CameraView, List<PointF>>();
        /// <summary>
        /// One image per view. PushImageToBuffer adds, LoadImage(string, ...) adds or replaces, and
        /// calibration and SaveData look images up by view.
        /// </summary>
        public Dictionary<CameraView, Image<Bgr, Byte>> ImagesBuffer = new Dictionary<CameraView, Image<Bgr, Byte>>();
        /// <summary>
        /// World coordinates of the corners, rebuilt by InitChartPoints as four eight-point vectors
        /// in front, right, back, left row order.
        /// </summary>
        VectorOfVectorOfPoint3D32F allobjPoints = new VectorOfVectorOfPoint3D32F();


        /// <summary>
        /// Get current working directory
        /// </summary>
        string workingDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Get current project directory.
        /// </summary>
        string projectDirectory = Directory.GetParent(Environment.CurrentDirectory).Parent.Parent.FullName;
        /// <summary>
        /// Set general path for save all caibration result information, such as: The intrinsic parameter of camera, and picture.
        /// </summary>
        string GeneralStorePath = "";
        /// <summary>
        /// Day stamp set in the constructor that names the output folders, so runs on the same day
        /// write into the same folders and overwrite same-named files.
        /// </summary>
        string datetime = "";
        string defaultpath = "";
        string imagefilepath;
        /// <summary>
        /// Folder under the working directory that mirrors the store-path results. It holds the
        /// Extrinsic_*.xml files that CompareCalibrationResult and
        /// TransformWorldPositionToImagePoint read back.
        /// </summary>
        string parameterfilepath;
        /// <summary>
        /// Distances between the chart origins along X and Y in world units, read from
        /// defaultSetting.ini or set to 3200 and 4348. InitChartPoints places the boards at the
        /// corners of this rectangle.
        /// </summary>
        public System.Drawing.Point DirectionGap;
        System.Drawing.Point oldDirectionGap;
        /// <summary>
        /// The world coordinate shift of front chessboard.
        /// </summary>
        public Point FrontChessboardShift;
        /// <summary>
        /// The world coordinate shift of left side upper chessboard.
        /// </summary>
        public Point LeftSideUpperChessboardShift;
        /// <summary>
        /// The world coordinate shift of upper left side lower chessboard.
        /// </summary>
        public Point LeftSideLowerChessboardShift;
        /// <summary>
        /// The world coordinate shift of right side upper chessboard.
        /// </summary>
        public Point RightSideUpperChessboardShift;
        /// <summary>
        /// The world coordinate shift of right side lower chessboard.
        /// </summary>
        public Point RightSideLowerChessboardShift;
        /// <summary>
        /// The chessboard size (Corners_Vertical,Corners_Horizontal).
        /// </summary>
        public Point ChartSize;
        /// <summary>
        /// Ground-plane offset of the first camera processed in CameraExtrinsicCalibration. The
        /// other cameras' positions are stored relative to it, and
        /// TransformWorldPositionToImagePoint adds it back.
        /// </summary>
        Matrix<double> WorldCenterShift = new Matrix<double>(3, 1);
        /// <summary>
        /// The four corners locations of calibration chessboard located in the target image 
        /// </summary>
        const int totalCornerPoints = 8;
        const string fileTargetPath =  @"\camera calibration";
        /// <summary>
        /// INI file that SaveData writes into both the store-path and the working-directory
        /// parameter folders.
        /// </summary>
        const string CornerRecordFile = "corners_location.ini";
        /// <summary>
        /// Maximum allowed difference, in degrees, between new and stored angles in
        /// CompareCalibrationResult; a difference equal to it already counts as failure.
        /// </summary>
        double AngleTolerance;
        /// <summary>
        /// Use this member variable to check the input image size is valid or not.
        /// </summary>
        private int iWidth;
        /// <summary>
        /// Use this member variable to check the input image size is valid or not.
        /// </summary>
        private int iHeight;
        #endregion Member variables

        #region Constructor
        /// <summary>
        /// Intial the member variable for the class CCameraCalibration.
        /// </summary>
        public CCameraCalibration()
        {
            bCalibrationStatus = false;
            // The stamp is taken once per instance, so a session that runs past midnight keeps its
            // first folder.
            datetime = System.DateTime.Now.ToString("yyyy_MM_dd");
            // defaultpath receives copies of the intrinsic files, and LoadCameraIntrinsic reads
            // them from there.
            defaultpath = workingDirectory + @"\camera calibration\camera parameters\default";
            if (!Directory.Exists(defaultpath))
            {
                Directory.CreateDirectory(defaultpath);
            }
        }
        #endregion Constructor

        #region Public functions
        /// <summary>
        /// Intialize the member variable.
        /// </summary>
        /// <param name="msg">Return the error message here if the process get failed.</param>
        /// <returns>Return the execute result. If the debug level is error, the process was failed.</returns>
        public DebugLevel InitializeCameraCalibration(ref string msg)
        {
            const string profilename = "defaultSetting.ini";
            string applicationPath = Environment.CurrentDirectory;
            string profilepath = applicationPath + "\\" + profilename;
            // StorePath comes from the General section of defaultSetting.ini in the current
            // directory. With the empty default, the combined path begins with a backslash and so
            // resolves from the current drive's root.
            this.GeneralStorePath = uFile.ReadIniFileString("General", "StorePath", "", profilepath);
            this.GeneralStorePath = this.GeneralStorePath + @"\camera calibration\" + datetime;
            this.imagefilepath = GeneralStorePath + @"\images\";
            // Parameter results go under the working directory, not the store path, so one run
            // writes into two separate trees.
            this.parameterfilepath = workingDirectory  + @"\camera calibration\" +datetime+ @"\camera parameters";
            //intialize path
            if (!Directory.Exists(imagefilepath))
            {
                Directory.CreateDirectory(imagefilepath);
            }
            if (!Directory.Exists(parameterfilepath))
            {
                Directory.CreateDirectory(parameterfilepath);
            }
            // Calibration writes its results under the store path too.
            Directory.CreateDirectory(GeneralStorePath + @"\camera parameters");

            this.bCalibrationStatus = false;
            //intialize;
            iWidth = 1280;
            iHeight = 960;
            //load in camera intrinsic parameter.
            DebugLevel debuglevel = LoadCameraIntrinsic();
            if (debuglevel == DebugLevel.Error)
            {
                msg = "Loading the camera intrinsic parameter failure.";
            }

            // Keys are added in Front, Right, Back, Left order. CameraExtrinsicCalibration walks
            // this dictionary and picks intrinsics and chart rows by walk position, so this order
            // matters.
            if (!dicCornerPoints.ContainsKey(CameraView.Front))
                dicCornerPoints.Add(CameraView.Front, new List<PointF>());

            if (!dicCornerPoints.ContainsKey(CameraView.Right))
                dicCornerPoints.Add(CameraView.Right, new List<PointF>());

            if (!dicCornerPoints.ContainsKey(CameraView.Back))
                dicCornerPoints.Add(CameraView.Back, new List<PointF>());

            if (!dicCornerPoints.ContainsKey(CameraView.Left))
                dicCornerPoints.Add(CameraView.Left, new List<PointF>());

            //intialize dictionary
            foreach (var item in dicCornerPoints)
            {
                // Clearing rather than recreating keeps any list references callers already hold,
                // while still forcing the corners to be picked again.
                item.Value.Clear();
            }
            string strPath = System.Environment.CurrentDirectory + @"\defaultSetting.ini";
            // When the settings file exists, all three values must parse. A non-numeric entry,
            // including an empty one, makes Convert throw out of this method instead of falling
            // back to the defaults.
            if (File.Exists(strPath))
            {
                DirectionGap.X = Convert.ToInt32(uFile.ReadIniFileString("Calibration", "Direction X distance", "", strPath));
                DirectionGap.Y = Convert.ToInt32(uFile.ReadIniFileString("Calibration", "Direction Y distance", "", strPath));
                AngleTolerance = Convert.ToDouble(uFile.ReadIniFileString("Calibration", "Angle Tolerance", "", strPath));
            }
            else
            {
                // default shift and angle tolerance
                DirectionGap.X = 3200;
                DirectionGap.Y = 4348;
                AngleTolerance = 5.0;
            }
            // Returns the intrinsic-loading result; Error means the intrinsic lists are empty and
            // calibration cannot index them.
            return debuglevel;
        }
        /// <summary>
        /// Load camera intrinsic parameter from destination directory.
        /// </summary>
        /// <returns>Intrinsic parameter.</returns>
        private DebugLevel LoadCameraIntrinsic()
        {
            DebugLevel retDebugLevel = DebugLevel.None;
            // Both lists are cleared so that a repeated initialization does not append a second
            // set and shift the indexes.
            lCameraMatrix.Clear();
            lDistCoeffs.Clear();

            //copy sourch to destion, environment store path
            string sourceDirectory = projectDirectory + @"\common\camera parameters";
            string targetDirectory = defaultpath;
            bool Issuccess = true;
            // The project-level copy, three directories above the current directory, is preferred
            // and overwrites any existing files in defaultpath.
            if (Directory.Exists(sourceDirectory))
            {

                Directory.CreateDirectory(targetDirectory);
                // Copy all files from source to destination
                string[] files = Directory.GetFiles(sourceDirectory);
                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);
                    string destFile = Path.Combine(targetDirectory, fileName);
                    File.Copy(file, destFile, true);
                }
            }
            else
            {
                // The code falls back to a camera parameters folder relative to the current
                // directory; Error is cleared only if that folder exists.
                Console.WriteLine(sourceDirectory + " is not exsit!!");
                retDebugLevel = DebugLevel.Error;
                Issuccess = false;
                sourceDirectory = ".\\camera parameters";
            }
            if (!Issuccess)
            {
                if (Directory.Exists(sourceDirectory))
                {
                    Directory.CreateDirectory(targetDirectory);
                    // Copy all files from source to destination
                    string[] files = Directory.GetFiles(sourceDirectory);
                    foreach (string file in files)
                    {
                        string fileName = Path.GetFileName(file);
                        string destFile = Path.Combine(targetDirectory, fileName);
                        File.Copy(file, destFile, true);
                    }
                    retDebugLevel = DebugLevel.None; 
                }
            }
            // Files are read only when one of the two sources was found.
            if (retDebugLevel ==  DebugLevel.None)
            {
                if (Directory.Exists(targetDirectory) )
                {
                    // This checks the chosen source folder, not the target. An empty source skips
                    // reading and leaves both lists empty while still returning None.
                    if(Directory.GetFiles(sourceDirectory).Length != 0)
                    {
                        // Reads four files, starting at Front and stepping the enum by one, with
                        // names such as Intrinsic_front.xml; list index 0 holds the first file
                        // read.
                        CameraView cameraView = CameraView.Front;
                        for (int i = 0; i < 4; i++)
                        {
                            string intrinsic_filename = targetDirectory + @"\Intrinsic_" + cameraView.ToString().ToLower() + ".xml";
                            using (FileStorage fs = new FileStorage(intrinsic_filename, FileStorage.Mode.Read))
                            {
                                Mat intrinsic = new Mat();
                                Mat distCoeffs = new Mat();
                                // Each file must hold the nodes Intrinsic and distCoeffs.
                                FileNode fn_internal = fs.GetNode("Intrinsic");
                                fn_internal.ReadMat(intrinsic);

                                FileNode fn_distCoeffs = fs.GetNode("distCoeffs");
                                fn_distCoeffs.ReadMat(distCoeffs);

                                lCameraMatrix.Add(intrinsic);
                                lDistCoeffs.Add(distCoeffs);
                            }
                            cameraView = cameraView + 1;
                        }
                    }
                }
            }
            return retDebugLevel;
        }
        /// <summary>
        /// Load images from destination abolute path.
        /// </summary>
        /// <param name="fileabspath">The destination abolute path.</param>
        /// <param name="imagesbuffer">Images.</param>
        public void LoadImage(string fileabspath, ref List<Image<Bgr, Byte>> imagesbuffer)
        {
            // A missing folder leaves both ImagesBuffer and the ref argument unchanged.
            if (Directory.Exists(fileabspath))
            {
                CameraView cameraView;
                // en-US title casing turns front into Front so the name parses to the enum.
                System.Globalization.TextInfo ti = new System.Globalization.CultureInfo("en-US", false).TextInfo;
                foreach (var filename in this.fileNames)
                {
                    Enum.TryParse(ti.ToTitleCase(Path.GetFileNameWithoutExtension(filename)), out cameraView);
                    // The path is built by plain concatenation, so fileabspath must end with a
                    // path separator.
                    string filefullpath = fileabspath + filename;
                    // Only the images present are loaded, so an empty folder leaves the buffer empty.
                    if (!File.Exists(filefullpath)) continue;
                    Mat src = CvInvoke.Imread(filefullpath, ImreadModes.Color);
                    // Loading again replaces an existing view instead of throwing, as
                    // PushImageToBuffer would.
                    if (!ImagesBuffer.ContainsKey(cameraView))ImagesBuffer.Add(cameraView, src.ToImage<Bgr, byte>(false));
                    else ImagesBuffer[cameraView] = src.ToImage<Bgr, byte>(false);
                }
                // The result also includes views buffered earlier, even if their files were not in
                // this folder.
                imagesbuffer = ImagesBuffer.Values.ToList();
            }
        }
        /// <summary>
        /// Load images from buffer.
        /// </summary>
        /// <param name="imagesbuffer">The buffer of four directions of images.</param>
        /// <returns>The debug level of process result.</returns>
        public DebugLevel LoadImage(ref List<Image<Bgr, Byte>> imagesbuffer)
        {
            // Info means success here. An empty buffer gives Error and leaves the ref list
            // unchanged.
            DebugLevel retDeBugLevel = DebugLevel.Info;
            try
            {
                if (ImagesBuffer.Count > 0) imagesbuffer = ImagesBuffer.Values.ToList();
                else retDeBugLevel = DebugLevel.Error;
            }
            catch (Exception)
            {
                retDeBugLevel = DebugLevel.Error; 
            }
            return retDeBugLevel; 
        }
        /// <summary>
        /// Push the image into the buffer.
        /// </summary>
        /// <param name="imagebuffer">The image buffer.</param>
        /// <returns>The debug level of this process. </returns>
        public DebugLevel PushImageToBuffer(CameraView cameraView, Image<Bgr, Byte> imagebuffer)
        {
            DebugLevel retDebugLevel = DebugLevel.None;         
            try
            {
                // Dictionary.Add throws for a view already present, which is reported as Error and
                // keeps the old image; call ClearImagesBuffer before pushing a new set.
                ImagesBuffer.Add(cameraView, imagebuffer);                
            }
            catch (Exception)
            {
                retDebugLevel = DebugLevel.Error;
            }
            return retDebugLevel;
        }
        /// <summary>
        /// Clear the images buffer.
        /// </summary>
        public void ClearImagesBuffer()
        {
            ImagesBuffer.Clear();
        }
        /// <summary>
        /// Writes the four buffered images as &lt;view&gt;.bmp into the images folder, and the
        /// first eight corners of each view into corners_location.ini in both parameter folders.
        /// Every view must be in ImagesBuffer and have at least eight corners, or the lookups throw
        /// part way through.
        /// </summary>
        public void SaveData()
        {
            
            CameraView cameraView = CameraView.Front;
            // Keys take the form Front_X1 through Front_Y8 under the section Corner Location. The
            // same keys go to both files and overwrite earlier values.
            string GeneralfilePath = GeneralStorePath + @"\camera parameters\" + CornerRecordFile;
            string filePath = parameterfilepath + @"\" + CornerRecordFile;
            for (int jj = 0; jj < fileNames.Length; jj++)
            {
                //save images
                string targetimg = imagefilepath + cameraView.ToString().ToLower() + ".bmp";
                CvInvoke.Imwrite(targetimg, ImagesBuffer[cameraView]);
                //save corner locations.
                List<PointF> points = dicCornerPoints[cameraView];
                for (int ii = 0; ii < totalCornerPoints; ii++)
                {
                    uFile.WriteIniFileString("Corner Location",
                            string.Format("{0}_X{1}", cameraView.ToString(),(ii+1)),
                            points[ii].X.ToString(),
                            filePath);
                    uFile.WriteIniFileString("Corner Location",
                            string.Format("{0}_Y{1}", cameraView.ToString(), (ii + 1)),
                            points[ii].Y.ToString(),
                            filePath);

                    uFile.WriteIniFileString("Corner Location",
                            string.Format("{0}_X{1}", cameraView.ToString(), (ii + 1)),
                            points[ii].X.ToString(),
                            GeneralfilePath);
                    uFile.WriteIniFileString("Corner Location",
                            string.Format("{0}_Y{1}", cameraView.ToString(), (ii + 1)),
                            points[ii].Y.ToString(),
                            GeneralfilePath);
                }
                // Steps to the next enum value, in the same order LoadCameraIntrinsic reads its
                // files.
                cameraView = cameraView + 1;
            }
        }

        /// <summary>
        /// Crop image ROI with specified position, size, postion and sizes must be positive 
        /// </summary>
        /// <param image="InputImage">The image will be captured with ROI information.</param>
        /// <param image="ROIImage">Cropped image.</param>
        /// <returns>void</returns>
        public void CropImageROI(Image<Bgr, Byte> InputImage, ref Image<Bgr, Byte> ROIImage, System.Drawing.Point location, System.Drawing.Size  ROISizes)
        {
            if (InputImage != null)
            {
                // The ROI is set on the caller's image itself and ROIImage is the same object, so
                // InputImage stays cropped afterwards and the drawing below changes it too.
                InputImage.ROI = new System.Drawing.Rectangle(location, ROISizes);
                ROIImage = InputImage;
                // Two red (BGR 0,0,255) lines form a 10-pixel cross centred at (20,20), measured
                // from the ROI origin.
                CvInvoke.Line(ROIImage, new Point(15, 20), new System.Drawing.Point(25, 20), new MCvScalar(0, 0, 255), 1, LineType.AntiAlias, 0);
                CvInvoke.Line(ROIImage, new Point(20, 15), new System.Drawing.Point(20, 25), new MCvScalar(0, 0, 255), 1, LineType.AntiAlias, 0);
            }
        }
        /// <summary>
        /// Chessboard corner points in world coordinates
        /// </summary>     
        public void InitChartPoints()
        {
            // Cleared first so that repeated calls replace rather than append, which keeps
            // allobjPoints[q] aligned with view q.
            allobjPoints.Clear(); 

            // These are the four corners of the DirectionGap rectangle: origin, (0,Y), (X,Y) and
            // (X,0).
            int[] dx0y0 = new int[2] { 0, 0 };
            int[] dx0y1 = new int[2] { 0, DirectionGap.Y };
            int[] dx1y1 = new int[2] { DirectionGap.X, DirectionGap.Y };
            int[] dx1y0 = new int[2] { DirectionGap.X, 0 };

            // Each row lists the same chart outline (0,0), (X,0), (X,-Y), (0,-Y), with ChartSize
            // as X and Y, rotated one step per view. Each view therefore starts at a different
            // corner of its board, and the picked corners must follow that row's order.
            PointF[,] viewbasev = new PointF[4, 4]
            {
                { new PointF(0.0f,0.0f),                      new PointF(ChartSize.X,0.0f),  new PointF(ChartSize.X,-ChartSize.Y), new PointF(0.0f,-ChartSize.Y)  },
                { new PointF(ChartSize.X,0.0f),               new PointF(ChartSize.X,-ChartSize.Y), new PointF(0.0f,-ChartSize.Y), new PointF(0.0f,0.0f)  },
                { new PointF(ChartSize.X,-ChartSize.Y),       new PointF(0.0f,-ChartSize.Y), new PointF(0.0f,0.0f), new PointF(ChartSize.X,0.0f)  },
                { new PointF(0.0f,-ChartSize.Y),                        new PointF(0.0f,0.0f), new PointF(ChartSize.X,0.0f), new PointF(ChartSize.X,-ChartSize.Y)   }
            };

            PointF dx0y0p;
            PointF dx0y1p;
            PointF dx1y1p;
            PointF dx1y0p;

            dx0y0p = new PointF();
            dx0y1p = new PointF();
            dx1y1p = new PointF();
            dx1y0p = new PointF();              

            // Each gap corner is raised by ChartSize.Y, so the outline's top edge (Y = 0) lands
            // ChartSize.Y above the corner and its lower edge lies on it.
            dx0y1p.X = dx0y1[0];
            dx0y1p.Y = dx0y1[1] + ChartSize.Y;
            dx1y1p.X = dx1y1[0];
            dx1y1p.Y = dx1y1[1] + ChartSize.Y;
            dx0y0p.X = dx0y0[0];
            dx0y0p.Y = dx0y0[1] + ChartSize.Y;
            dx1y0p.X = dx1y0[0];
            dx1y0p.Y = dx1y0[1] + ChartSize.Y;

            // Rows are front, right, back, left, and each row holds two boards of four corners.
            // Front uses the (0,Y) and (X,Y) corners. Right uses (X,0) twice, moved by the right
            // upper and then lower shifts. Back uses (X,0) then (0,0). Left uses (0,0) with the
            // left lower then upper shifts, X subtracted. Example with ChartSize (100,80) and gap
            // (3200,4348): front gives (0,4428), (100,4428), (100,4348), (0,4348), then the same
            // points moved 3200 in X.
            MCvPoint3D32f[,] viewpoints = new MCvPoint3D32f[4, totalCornerPoints]         
            {
                { new MCvPoint3D32f((viewbasev[0,0].X + dx0y1p.X), (viewbasev[0,0].Y + dx0y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,1].X + dx0y1p.X), (viewbasev[0,1].Y + dx0y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,2].X + dx0y1p.X), (viewbasev[0,2].Y + dx0y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,3].X + dx0y1p.X), (viewbasev[0,3].Y + dx0y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,0].X + dx1y1p.X), (viewbasev[0,0].Y + dx1y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,1].X + dx1y1p.X), (viewbasev[0,1].Y + dx1y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,2].X + dx1y1p.X), (viewbasev[0,2].Y + dx1y1p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[0,3].X + dx1y1p.X), (viewbasev[0,3].Y + dx1y1p.Y), 0.0f)
                },
                { new MCvPoint3D32f((viewbasev[1,0].X + dx1y0p.X) + RightSideUpperChessboardShift.X, (viewbasev[1,0].Y + dx1y0p.Y) + RightSideUpperChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,1].X + dx1y0p.X) + RightSideUpperChessboardShift.X, (viewbasev[1,1].Y + dx1y0p.Y) + RightSideUpperChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,2].X + dx1y0p.X) + RightSideUpperChessboardShift.X, (viewbasev[1,2].Y + dx1y0p.Y) + RightSideUpperChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,3].X + dx1y0p.X) + RightSideUpperChessboardShift.X, (viewbasev[1,3].Y + dx1y0p.Y) + RightSideUpperChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,0].X + dx1y0p.X) + RightSideLowerChessboardShift.X, (viewbasev[1,0].Y + dx1y0p.Y) + RightSideLowerChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,1].X + dx1y0p.X) + RightSideLowerChessboardShift.X, (viewbasev[1,1].Y + dx1y0p.Y) + RightSideLowerChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,2].X + dx1y0p.X) + RightSideLowerChessboardShift.X, (viewbasev[1,2].Y + dx1y0p.Y) + RightSideLowerChessboardShift.Y, 0.0f),
                  new MCvPoint3D32f((viewbasev[1,3].X + dx1y0p.X) + RightSideLowerChessboardShift.X, (viewbasev[1,3].Y + dx1y0p.Y) + RightSideLowerChessboardShift.Y, 0.0f)
                },
                { new MCvPoint3D32f((viewbasev[2,0].X + dx1y0p.X), (viewbasev[2,0].Y + dx1y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,1].X + dx1y0p.X), (viewbasev[2,1].Y + dx1y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,2].X + dx1y0p.X), (viewbasev[2,2].Y + dx1y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,3].X + dx1y0p.X), (viewbasev[2,3].Y + dx1y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,0].X + dx0y0p.X), (viewbasev[2,0].Y + dx0y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,1].X + dx0y0p.X), (viewbasev[2,1].Y + dx0y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,2].X + dx0y0p.X), (viewbasev[2,2].Y + dx0y0p.Y), 0.0f),
                  new MCvPoint3D32f((viewbasev[2,3].X + dx0y0p.X), (viewbasev[2,3].Y + dx0y0p.Y), 0.0f)
                },
                { new MCvPoint3D32f(((viewbasev[3,0].X + dx0y0p.X) - LeftSideLowerChessboardShift.X), ((viewbasev[3,0].Y + dx0y0p.Y) + LeftSideLowerChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,1].X + dx0y0p.X) - LeftSideLowerChessboardShift.X), ((viewbasev[3,1].Y + dx0y0p.Y) + LeftSideLowerChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,2].X + dx0y0p.X) - LeftSideLowerChessboardShift.X), ((viewbasev[3,2].Y + dx0y0p.Y) + LeftSideLowerChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,3].X + dx0y0p.X) - LeftSideLowerChessboardShift.X), ((viewbasev[3,3].Y + dx0y0p.Y) + LeftSideLowerChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,0].X + dx0y0p.X) - LeftSideUpperChessboardShift.X), ((viewbasev[3,0].Y + dx0y0p.Y) + LeftSideUpperChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,1].X + dx0y0p.X) - LeftSideUpperChessboardShift.X), ((viewbasev[3,1].Y + dx0y0p.Y) + LeftSideUpperChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,2].X + dx0y0p.X) - LeftSideUpperChessboardShift.X), ((viewbasev[3,2].Y + dx0y0p.Y) + LeftSideUpperChessboardShift.Y), 0.0f),
                  new MCvPoint3D32f(((viewbasev[3,3].X + dx0y0p.X) - LeftSideUpperChessboardShift.X), ((viewbasev[3,3].Y + dx0y0p.Y) + LeftSideUpperChessboardShift.Y), 0.0f)
                }
            };
            MCvPoint3D32f[] v;
            for (int ii = 0; ii < 4; ii++)
            {
                // Copies row ii into a flat array of eight points for one VectorOfPoint3D32F.
                v = Enumerable.Range(0, totalCornerPoints).Select(col => viewpoints[ii, col]).ToArray();
                allobjPoints.Push(new VectorOfPoint3D32F(v));
            }
        }
        /// <summary>
        /// Calibrate camera external parameter.(External parameter, Rotation, Translation)
        /// Get extrinsic parameter of four directions camera.
        /// </summary>
        /// <param name="msg">Return the error message here if the process get failed.</param>
        /// <returns>Return the execute result. If the debug level is error, the process was failed.</returns>
        public DebugLevel CameraExtrinsicCalibration(ref string msg)
        {          
            DebugLevel debugLevel = DebugLevel.Info;

            oldDirectionGap = DirectionGap;
            // Intialize chart points.
            this.InitChartPoints();

            // q is the walk position in dicCornerPoints and selects the intrinsic set and chart
            // row for that view.
            int q = 0;// 4 direction  from front into right side
            // Sub-pixel refinement stops after 30 iterations or when a corner moves less than 0.1
            // pixel.
            MCvTermCriteria crit = new MCvTermCriteria(30, 0.1);
            CameraView cameraView = CameraView.Front;

            Mat gray = new Mat(); 
            List<Mat> lRotations = new List<Mat>();
            List<Mat> lTranslates = new List<Mat>();

            // Every dicCornerPoints key needs an ImagesBuffer entry and a loaded intrinsic at the
            // same position, or the lookups throw.
            foreach (var item in dicCornerPoints)                 
            {
                //convert to grayscale image and refine the corner points                            
                CvInvoke.CvtColor(ImagesBuffer[item.Key], gray, ColorConversion.Bgr2Gray);

                VectorOfPointF distortedPoints = new VectorOfPointF();
                VectorOfPointF undistortedPoints = new VectorOfPointF();
                distortedPoints.Push(item.Value.ToArray());

                // A half-window of 5 searches an 11x11 pixel area around each picked corner;
                // (-1,-1) turns off the dead zone.
                CvInvoke.CornerSubPix(gray, distortedPoints, new Size(5, 5), new Size(-1, -1), crit);

                // With identity R and the camera matrix as P, the fisheye distortion is removed
                // but the results stay in pixels, as if taken by an ideal pinhole camera with the
                // same intrinsics.
                Fisheye.UndistortPoints(distortedPoints, undistortedPoints, lCameraMatrix[q], lDistCoeffs[q], Mat.Eye(3, 3, DepthType.Cv32F, 1), lCameraMatrix[q]);
               
                Mat _rotationVector = new Mat(); Mat _translationVector = new Mat();
                VectorOfMat rVs = new VectorOfMat();
                VectorOfMat tVs = new VectorOfMat();
                VectorOfPoint inliers = new VectorOfPoint();

                if (debugLevel == DebugLevel.Info)
                {
                    // Distortion was already removed, so SolvePnP gets zero coefficients. The
                    // undistorted points must match allobjPoints[q] one to one, in both count and
                    // order.
                    Mat _distCoeffs = Mat.Zeros(4, 1, DepthType.Cv32F, 1);
                    CvInvoke.SolvePnP(allobjPoints[q], undistortedPoints, lCameraMatrix[q], _distCoeffs, _rotationVector, _translationVector);
                    rVs.Push(_rotationVector);
                    tVs.Push(_translationVector);
                }
                q++;
                // rVs and tVs hold one entry each, so the list index equals the view position.
                lRotations.Add(rVs[0]);
                lTranslates.Add(tVs[0]);
                cameraView = cameraView + 1;
            }
            List<Mat> rotation_mtxs = new List<Mat>();
            List<Mat> worldpositions = new List<Mat>();
            int countsize=0;
            cameraView = CameraView.Front;

            // The first camera processed, Front by insertion order, defines the world centre
            // shift.
            bool IsGetCenterShift = true;

            foreach (var rt in lRotations)
            {
                Mat rotation_mtx = new Mat();
                if (rt == null)
                {
                    debugLevel = DebugLevel.Error;
                    break;
                }
               
                // Rodrigues turns the 3x1 rotation vector into a 3x3 matrix that maps world to
                // camera coordinates.
                CvInvoke.Rodrigues(rt, rotation_mtx);
                rotation_mtxs.Add(rotation_mtx);

                Matrix<double> globArr = new Matrix<double>(3, 3);
                Matrix<double> globRot = new Matrix<double>(3, 3);
                Matrix<double> globTrans = new Matrix<double>(3, 1);
                rotation_mtx.CopyTo(globRot);
                lTranslates[countsize].CopyTo(globTrans);
                // globArr is freshly allocated and zero, so this gives -Rᵀ·t, the camera centre in
                // chart world coordinates.
                Matrix<double> position = (globArr - globRot.Transpose()) * globTrans;
                if (IsGetCenterShift)
                {
                    // The first camera's X and Y become the shift, and its own position becomes
                    // (0,0,height); Z stays in position but is removed from the shift.
                    WorldCenterShift = position.Clone();//Important:The center shift must refer to one world posistion, because of the four images has been shift,所以中心点的偏移要参考一个世界坐标，现在的基准在正面图片，总之，四个画面公用的中心偏移是这么来的。
                    WorldCenterShift[2, 0] = 0;
                    IsGetCenterShift = false;
                    position[0, 0] = 0;
                    position[1, 0] = 0;
                }
                else
                {
                    // Later cameras are expressed relative to the first; for example, a raw X of
                    // 3500 with a shift of 1600 is stored as 1900.
                    position[0, 0] = position[0, 0] - WorldCenterShift[0, 0];
                    position[1, 0] = position[1, 0] - WorldCenterShift[1, 0];
                }
                worldpositions.Add(position.Mat);

                // The transpose is the camera-to-world rotation; these angles are only printed to
                // the console.
                MCvPoint3D32f euler_angles = RotationMatrixToEulerAngle(rotation_mtx.T());
                Console.WriteLine(string.Format("{0}, {1}, {2}", euler_angles.X, euler_angles.Y, euler_angles.Z));

                // Each camera is compared on its own; any camera that fails makes the returned
                // result Error, with that camera's message.
                string cameraMsg = "";
                // The comparison runs before the new file is written, so it reads the previous
                // run's result from parameterfilepath. A failure does not stop the loop.
                DebugLevel cameraLevel = CompareCalibrationResult(cameraView, rotation_mtxs[countsize], worldpositions[countsize], ref cameraMsg);
                if (cameraLevel == DebugLevel.Error)
                {
                    debugLevel = cameraLevel;
                    msg = cameraMsg;
                }

                //save camera calibration result into the file.                  
                string extrinsic_filename = GeneralStorePath + @"\camera parameters\Extrinsic_" + cameraView.ToString().ToLower() + ".xml";
                // A failing result is written under an Error_ prefix, so the Extrinsic_ reference
                // file stays as it was for the next comparison.
                if (cameraLevel == DebugLevel.Error)
                {
                    extrinsic_filename = GeneralStorePath + @"\camera parameters\Error_Extrinsic_" + cameraView.ToString().ToLower() + ".xml";
                }
                // Stores the rotation matrix rather than the vector, the raw translation from
                // SolvePnP, the shared centre shift and the relative position.
                using (FileStorage fs = new FileStorage(extrinsic_filename, FileStorage.Mode.Write))
                {
                    fs.Write(rotation_mtxs[countsize], "Rotation_matrix");
                    fs.Write(globTrans.Mat, "Translation");
                    fs.Write(WorldCenterShift.Mat, "CenterShift");//In this section, extrinsic parameter recorded the information of four WorldCenterShift.
                    fs.Write(worldpositions[countsize], "WorldPosition");
                }

                //save camera calibration result into the file.                  
                extrinsic_filename = parameterfilepath + @"\Extrinsic_" + cameraView.ToString().ToLower() + ".xml";
                // Writes the same content again into the working-directory folder, which later
                // comparisons and projection read.
                if (cameraLevel == DebugLevel.Error)
                {
                    extrinsic_filename = parameterfilepath + @"\Error_Extrinsic_" + cameraView.ToString().ToLower() + ".xml";
                }
                using (FileStorage fs = new FileStorage(extrinsic_filename, FileStorage.Mode.Write))
                {
                    fs.Write(rotation_mtxs[countsize], "Rotation_matrix");
                    fs.Write(globTrans.Mat, "Translation");
                    fs.Write(WorldCenterShift.Mat, "CenterShift");//In this section, extrinsic parameter recorded the information of four WorldCenterShift.
                    fs.Write(worldpositions[countsize], "WorldPosition");
                }
                countsize++;
                cameraView = cameraView + 1;
            }
            // Error if any camera failed the comparison; msg then holds the last failing camera's
            // message.
            return debugLevel;
        }   
        /// <summary>
        /// Compare result with the stored extrinsic parameter file, if difference over than angle tolerance, check fail
        /// </summary>
        /// <param name="iCameraView">The camera direction.</param>
        /// <param name="rotation_mtx">The new rotation matrix.</param>
        /// <param name="worldposition">The new world position.</param>
        /// <param name="verify_msg">The verification message.</param>
        /// <returns></returns>
        private DebugLevel CompareCalibrationResult(CameraView iCameraView, Mat rotation_mtx, Mat worldposition, ref string verify_msg)
        {
            DebugLevel debugLevel = DebugLevel.Info;
            // verify_msg starts as Info, which is what the caller gets when the check passes or no
            // earlier file exists.
            verify_msg = DebugLevel.Info.ToString();
            string extrinsic_filename = parameterfilepath + @"\Extrinsic_" + iCameraView.ToString().ToLower() + ".xml";
            // If the stored file cannot be opened, as on a first run, the check passes with Info.
            using (FileStorage fs = new FileStorage(extrinsic_filename, FileStorage.Mode.Read))
            {
                if (fs.IsOpened)
                {
                    FileNode fn_RotationMatrix = fs.GetNode("Rotation_matrix");
                    Mat _rotation_mtx = new Mat();
                    fn_RotationMatrix.ReadMat(_rotation_mtx);
                    // Both matrices are transposed the same way as in the console output, so the
                    // angles are compared in camera-to-world form.
                    MCvPoint3D32f euler_angles1 = RotationMatrixToEulerAngle(_rotation_mtx.T());
                    MCvPoint3D32f euler_angles2 = RotationMatrixToEulerAngle(rotation_mtx.T());

                    // Only the X and Z components are compared; the middle angle is not checked.
                    double outx = Math.Abs(euler_angles1.X - euler_angles2.X);
                    double outz = Math.Abs(euler_angles1.Z - euler_angles2.Z);
                    // Example with tolerance 5: if X differs by 6 and Z by 2, the result is Error
                    // with the message Error,Pitch difference is out of range.
                    verify_msg = outx < AngleTolerance ? verify_msg : DebugLevel.Error.ToString() + ",Pitch difference is out of range.";
                    verify_msg = outz < AngleTolerance ? verify_msg : verify_msg + ",Yaw difference is out of range.";
                    if (outx >= AngleTolerance || outz >= AngleTolerance)
                    {
                        debugLevel = DebugLevel.Error;
                    }
                }
            }
            return debugLevel;
        }
        /// <summary>
        /// Calc rotation matrix to Euler angle.
        /// </summary>
        /// <param name="rotation_mtx">Rotation matrix</param>
        /// <returns>Euler angle</returns>
        private MCvPoint3D32f RotationMatrixToEulerAngle(Mat rotation_mtx)
        {
            Matrix<double> R = new Matrix<double>(3, 3);
            rotation_mtx.CopyTo(R);

            // sy is the length of the X-Y part of the first column, the cosine of the middle
            // angle.
            double sy = Math.Sqrt(R[0, 0] * R[0, 0] + R[1, 0] * R[1, 0]);

            // Below 1e-6 the middle angle is about ±90 degrees, and the first and last angles can
            // no longer be separated.
            bool singular = sy < 1e-6;
            float pitch, yaw, roll;
            if (!singular)
            {
                // This is the usual decomposition of R = Rz·Ry·Rx: X comes from row 2, the middle
                // angle from -R20 against sy and Z from column 0, each converted to degrees.
                pitch = (float)(Math.Atan2(R[2, 1], R[2, 2]) * 180.0 / Math.PI);
                yaw = (float)(Math.Atan2(-R[2, 0], sy) * 180.0 / Math.PI);
                roll = (float)(Math.Atan2(R[1, 0], R[0, 0]) * 180.0 / Math.PI);              
            }
            else
            {
                // In the singular case Z is fixed at 0 and the remaining rotation is put into X,
                // read from other entries.
                pitch = (float)(Math.Atan2(-R[1, 2], R[1, 1]) * 180.0 / Math.PI);
                yaw = (float)(Math.Atan2(-R[2, 0], sy) * 180.0 / Math.PI);
                roll = 0;
            }
            // Returned as (X, middle, Z) in degrees, packed into a 3D point type.
            return new MCvPoint3D32f(pitch, yaw, roll);
        }
        /// <summary>
        /// Get external parameter of four camera , Projecting the position from world coordinate to the image plane
        /// </summary>
        /// <param name="image">The image frame of images.</param>
        /// <param name="camera_index">The camera direction.</param>
        /// <param name="worldposition">Points in the real-world space</param>
        public void TransformWorldPositionToImagePoint(Image<Bgr, Byte> image, CameraView camera_index, MCvPoint3D32f worldposition)
        {
            // Reads the working-directory extrinsic file, so calibration must have passed at least
            // once for this view.
            string extrinsic_filename = parameterfilepath + @"\Extrinsic_" + camera_index.ToString().ToLower() + ".xml";
            using (FileStorage fs = new FileStorage(extrinsic_filename, FileStorage.Mode.Read))
            {
                if (fs.IsOpened == true)
                {
                    FileNode fn_rotation_mtx = fs.GetNode("Rotation_matrix");
                    FileNode fn_translation_mtx = fs.GetNode("Translation");
                    FileNode fn_CenterShift_mtx = fs.GetNode("CenterShift");
                    Mat rotation_mtx = new Mat();
                    fn_rotation_mtx.ReadMat(rotation_mtx);

                    Mat rotation_vector = new Mat();//must be a 3x1 vector
                    // Fisheye.ProjectPoints expects a rotation vector, so the stored matrix is
                    // converted back with Rodrigues.
                    CvInvoke.Rodrigues(rotation_mtx, rotation_vector);

                    Mat translation_mtx = new Mat();
                    fn_translation_mtx.ReadMat(translation_mtx);
                    Mat CenterShift_mtx = new Mat();
                    fn_CenterShift_mtx.ReadMat(CenterShift_mtx);



                    Matrix<double> WorldpositionMatrix = new Matrix<double>(3, 1);
                    Matrix<double> CenterShiftMatrix = new Matrix<double>(3, 1);
                    VectorOfPoint3D32F wp = new VectorOfPoint3D32F();
                    VectorOfPointF distortedPoints = new VectorOfPointF();

                    CenterShift_mtx.CopyTo(CenterShiftMatrix);

                    // Adding the centre shift undoes the relative positions stored during
                    // calibration, turning a position centred on the first camera back into chart
                    // coordinates. For example, X 100 with a shift of 1600 is projected as 1700,
                    // and Z is used unchanged.
                    WorldpositionMatrix[0, 0] = worldposition.X + CenterShiftMatrix[0, 0];
                    WorldpositionMatrix[1, 0] = worldposition.Y + CenterShiftMatrix[1, 0];
                    WorldpositionMatrix[2, 0] = worldposition.Z;

                    // The intrinsic lists are indexed below by the enum value minus one, so the
                    // view's numeric value must line up with the order LoadCameraIntrinsic filled
                    // them.
                    wp.Push(new MCvPoint3D32f[]{ new MCvPoint3D32f((float)WorldpositionMatrix[0, 0], (float)WorldpositionMatrix[1, 0], (float)WorldpositionMatrix[2, 0]) });// X Y Z are in the unit of centimeter
               
                    //must use the distortion version of projectPoints, if dist factor are not zeros, cannot use the other version
                    Fisheye.ProjectPoints(wp, distortedPoints,
                        rotation_vector, translation_mtx,
                        lCameraMatrix[(int)camera_index - 1], lDistCoeffs[(int)camera_index - 1], 0.0);

                    // Each projected point is drawn as a filled green circle of radius 4 on the
                    // caller's image.
                    for (int i = 0; i < distortedPoints.Size; i++)
                        CvInvoke.Circle(image, new System.Drawing.Point((int)distortedPoints[i].X, (int)distortedPoints[i].Y), 4, new MCvScalar(0, 255, 0), -1);


                    // WaitKey(0) blocks the calling thread until a key is pressed in the window.
                    CvInvoke.Imshow("Corner Image", image);
                    CvInvoke.WaitKey(0);
                }
                else
                {
                            // Shown when the file cannot be opened; in that case nothing is drawn.
                            System.Windows.Forms.MessageBox.Show("Not exsit extrinsic parameter. Please do calibration process first.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        #endregion Public functions

    }
}
