// Stands in for Emgu.CV (not served here): Mat over an OpenCvSharp.Mat.
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public class Mat : IInputOutputArray
    {
        internal readonly OpenCvSharp.Mat CvMat;

        internal Mat(OpenCvSharp.Mat mat)
        {
            CvMat = mat;
        }

        public Mat() : this(new OpenCvSharp.Mat())
        {
        }

        /// <summary>A new matrix of the given shape, filled with zeros.</summary>
        public static Mat Zeros(int rows, int cols, DepthType type, int channels)
        {
            return new Mat(OpenCvSharp.Mat.Zeros(rows, cols, OpenCvSharp.MatType.MakeType((int)type, channels)).ToMat());
        }

        public static Mat Eye(int rows, int cols, DepthType type, int channels)
        {
            return new Mat(OpenCvSharp.Mat.Eye(rows, cols, OpenCvSharp.MatType.MakeType((int)type, channels)).ToMat());
        }

        public OpenCvSharp.Mat GetInputArray()
        {
            return CvMat;
        }

        public void CopyTo(IOutputArray m)
        {
            CvMat.CopyTo(m.GetInputArray());
        }

        /// <summary>The transposed matrix.</summary>
        public Mat T()
        {
            return new Mat(CvMat.T().ToMat());
        }

        /// <summary>An image of the pixels (8-bit, three channels as read or resized here).</summary>
        public Image<TColor, TDepth> ToImage<TColor, TDepth>(bool tryShareData = false)
        {
            return new Image<TColor, TDepth>(tryShareData ? CvMat : CvMat.Clone());
        }
    }
}
