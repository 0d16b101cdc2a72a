// Stands in for Emgu.CV (not served here): Matrix<double> over a CV_64FC1 OpenCvSharp.Mat.
using System;

namespace Emgu.CV
{
    public class Matrix<T> : IInputOutputArray where T : unmanaged
    {
        private readonly OpenCvSharp.Mat _mat;

        private Matrix(OpenCvSharp.Mat mat)
        {
            _mat = mat;
        }

        /// <summary>A new matrix of zeros.</summary>
        public Matrix(int rows, int cols)
        {
            // This stub throws for any T but double, unlike Emgu.CV's Matrix<T>, which takes other
            // element types.
            if (typeof(T) != typeof(double))
                throw new NotSupportedException("Only Matrix<double> is used here.");
            _mat = new OpenCvSharp.Mat(rows, cols, OpenCvSharp.MatType.CV_64FC1, OpenCvSharp.Scalar.All(0));
        }

        public T this[int row, int col]
        {
            get { return _mat.At<T>(row, col); }
            set { _mat.At<T>(row, col) = value; }
        }

        /// <summary>A Mat that shares this matrix's data.</summary>
        public Mat Mat
        {
            get { return new Mat(_mat); }
        }

        public OpenCvSharp.Mat GetInputArray()
        {
            return _mat;
        }

        public Matrix<T> Transpose()
        {
            return new Matrix<T>(_mat.T().ToMat());
        }

        public Matrix<T> Clone()
        {
            return new Matrix<T>(_mat.Clone());
        }

        public static Matrix<T> operator -(Matrix<T> a, Matrix<T> b)
        {
            return new Matrix<T>((a._mat - b._mat).ToMat());
        }

        /// <summary>The matrix product.</summary>
        public static Matrix<T> operator *(Matrix<T> a, Matrix<T> b)
        {
            return new Matrix<T>((a._mat * b._mat).ToMat());
        }
    }
}
