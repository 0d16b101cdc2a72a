// Stands in for Emgu.CV (not served here): the array interfaces that CvInvoke takes, each giving
// the OpenCvSharp matrix that holds the data.
namespace Emgu.CV
{
    public interface IInputArray
    {
        /// <summary>The OpenCvSharp matrix to hand to OpenCV; outputs are written into it.</summary>
        OpenCvSharp.Mat GetInputArray();
    }

    public interface IOutputArray : IInputArray
    {
    }

    public interface IInputOutputArray : IOutputArray
    {
    }
}
