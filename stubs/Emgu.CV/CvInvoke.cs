// Stands in for Emgu.CV (not served here): the CvInvoke calls DataCollectApp makes, handed on to
// OpenCvSharp's Cv2.
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>Native OpenCV takes the path as it is, so Windows separators become '/'.</summary>
        internal static string NativePath(string path)
        {
            return path.Replace('\\', '/');
        }

        internal static OpenCvSharp.Point ToPoint(Point point)
        {
            return new OpenCvSharp.Point(point.X, point.Y);
        }

        internal static OpenCvSharp.Scalar ToScalar(MCvScalar color)
        {
            return new OpenCvSharp.Scalar(color.V0, color.V1, color.V2, color.V3);
        }

        public static Mat Imread(string filename, ImreadModes loadType)
        {
            return new Mat(OpenCvSharp.Cv2.ImRead(NativePath(filename), (OpenCvSharp.ImreadModes)loadType));
        }

        public static bool Imwrite(string filename, IInputArray image)
        {
            return OpenCvSharp.Cv2.ImWrite(NativePath(filename), image.GetInputArray());
        }

        public static void CvtColor(IInputArray src, IOutputArray dst, ColorConversion code)
        {
            OpenCvSharp.Cv2.CvtColor(src.GetInputArray(), dst.GetInputArray(), (OpenCvSharp.ColorConversionCodes)code);
        }

        /// <summary>Refines the corners in place.</summary>
        public static void CornerSubPix(IInputArray image, IInputOutputArray corners, Size win, Size zeroZone, MCvTermCriteria criteria)
        {
            OpenCvSharp.Mat points = corners.GetInputArray();
            points.GetArray(out OpenCvSharp.Point2f[] initial);
            // The termination type here is always count plus epsilon, whereas Emgu.CV takes it
            // from criteria.Type.
            OpenCvSharp.Point2f[] refined = OpenCvSharp.Cv2.CornerSubPix(image.GetInputArray(), initial,
                new OpenCvSharp.Size(win.Width, win.Height), new OpenCvSharp.Size(zeroZone.Width, zeroZone.Height),
                new OpenCvSharp.TermCriteria(OpenCvSharp.CriteriaTypes.Count | OpenCvSharp.CriteriaTypes.Eps, criteria.MaxIter, criteria.Epsilon));
            OpenCvSharp.Mat.FromArray(refined).CopyTo(points);
        }

        public static bool SolvePnP(IInputArray objectPoints, IInputArray imagePoints, IInputArray cameraMatrix, IInputArray distortionCoeffs, IOutputArray rotationVector, IOutputArray translationVector)
        {
            OpenCvSharp.Cv2.SolvePnP(objectPoints.GetInputArray(), imagePoints.GetInputArray(), cameraMatrix.GetInputArray(),
                distortionCoeffs.GetInputArray(), rotationVector.GetInputArray(), translationVector.GetInputArray());
            // This stub always returns true, whereas Emgu.CV returns what OpenCV's solvePnP
            // reports.
            return true;
        }

        public static void Rodrigues(IInputArray src, IOutputArray dst)
        {
            OpenCvSharp.Cv2.Rodrigues(src.GetInputArray(), dst.GetInputArray());
        }

        public static void Resize(IInputArray src, IOutputArray dst, Size dsize, double fx, double fy, Inter interpolation)
        {
            OpenCvSharp.Cv2.Resize(src.GetInputArray(), dst.GetInputArray(), new OpenCvSharp.Size(dsize.Width, dsize.Height), fx, fy, (OpenCvSharp.InterpolationFlags)interpolation);
        }

        public static void Line(IInputOutputArray img, Point pt1, Point pt2, MCvScalar color, int thickness, LineType lineType, int shift = 0)
        {
            OpenCvSharp.Cv2.Line(img.GetInputArray(), ToPoint(pt1), ToPoint(pt2), ToScalar(color), thickness, (OpenCvSharp.LineTypes)lineType, shift);
        }

        public static void Circle(IInputOutputArray img, Point center, int radius, MCvScalar color, int thickness)
        {
            OpenCvSharp.Cv2.Circle(img.GetInputArray(), ToPoint(center), radius, ToScalar(color), thickness);
        }

        /// <summary>Shows the image in OpenCV's own window.</summary>
        public static void Imshow(string name, IInputArray image)
        {
            OpenCvSharp.Cv2.ImShow(name, image.GetInputArray());
        }

        public static int WaitKey(int delay)
        {
            return OpenCvSharp.Cv2.WaitKey(delay);
        }
    }
}
