// Stands in for Emgu.CV (not served here): the point vectors, each a column of points in an
// OpenCvSharp.Mat so that OpenCV reads and writes them directly.
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV.Structure;

namespace Emgu.CV.Util
{
    public class VectorOfPointF : IInputOutputArray
    {
        private readonly OpenCvSharp.Mat _mat = new OpenCvSharp.Mat();

        public OpenCvSharp.Mat GetInputArray()
        {
            return _mat;
        }

        public void Push(PointF[] value)
        {
            foreach (PointF point in value)
                _mat.PushBack(new OpenCvSharp.Point2f(point.X, point.Y));
        }

        public int Size
        {
            get { return (int)_mat.Total(); }
        }

        public PointF this[int index]
        {
            get
            {
                OpenCvSharp.Point2f point = _mat.Get<OpenCvSharp.Point2f>(index);
                return new PointF(point.X, point.Y);
            }
        }
    }

    public class VectorOfPoint3D32F : IInputOutputArray
    {
        private readonly OpenCvSharp.Mat _mat = new OpenCvSharp.Mat();

        public VectorOfPoint3D32F()
        {
        }

        public VectorOfPoint3D32F(MCvPoint3D32f[] values)
        {
            Push(values);
        }

        public OpenCvSharp.Mat GetInputArray()
        {
            return _mat;
        }

        public void Push(MCvPoint3D32f[] value)
        {
            foreach (MCvPoint3D32f point in value)
                _mat.PushBack(new OpenCvSharp.Point3f(point.X, point.Y, point.Z));
        }
    }

    /// <summary>
    /// Unlike Emgu.CV's class, this stub is no input array, so it cannot be handed to an OpenCV
    /// call.
    /// </summary>
    public class VectorOfVectorOfPoint3D32F
    {
        private readonly List<VectorOfPoint3D32F> _items = new List<VectorOfPoint3D32F>();

        public void Push(VectorOfPoint3D32F value)
        {
            _items.Add(value);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public VectorOfPoint3D32F this[int index]
        {
            get { return _items[index]; }
        }
    }

    public class VectorOfMat
    {
        private readonly List<Mat> _items = new List<Mat>();

        public void Push(Mat value)
        {
            _items.Add(value);
        }

        public Mat this[int index]
        {
            get { return _items[index]; }
        }
    }

    /// <summary>Declared by the calibration and never filled there.</summary>
    public class VectorOfPoint
    {
    }
}
