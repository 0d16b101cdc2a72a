// Stands in for Emgu.CV (not served here): the fisheye camera model, handed on to Cv2.FishEye.
namespace Emgu.CV
{
    public static class Fisheye
    {
        public static void UndistortPoints(IInputArray distorted, IOutputArray undistorted, IInputArray K, IInputArray D, IInputArray R, IInputArray P)
        {
            OpenCvSharp.Cv2.FishEye.UndistortPoints(distorted.GetInputArray(), undistorted.GetInputArray(),
                K.GetInputArray(), D.GetInputArray(), R.GetInputArray(), P.GetInputArray());
        }

        public static void ProjectPoints(IInputArray objectPoints, IOutputArray imagePoints, IInputArray rvec, IInputArray tvec, IInputArray K, IInputArray D, double alpha)
        {
            OpenCvSharp.Cv2.FishEye.ProjectPoints(objectPoints.GetInputArray(), imagePoints.GetInputArray(),
                rvec.GetInputArray(), tvec.GetInputArray(), K.GetInputArray(), D.GetInputArray(), alpha, null);
        }
    }
}
