// Stands in for Emgu.CV (not served here): the small value types DataCollectApp uses.
namespace Emgu.CV.Structure
{
    /// <summary>The colour type of 8-bit blue-green-red images.</summary>
    public struct Bgr
    {
    }

    public struct MCvPoint3D32f
    {
        public float X;
        public float Y;
        public float Z;

        public MCvPoint3D32f(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct MCvScalar
    {
        public double V0;
        public double V1;
        public double V2;
        public double V3;

        public MCvScalar(double v0, double v1, double v2)
        {
            V0 = v0;
            V1 = v1;
            V2 = v2;
            V3 = 0;
        }
    }

    /// <summary>Stop after MaxIter iterations or a move below Epsilon.</summary>
    public struct MCvTermCriteria
    {
        public int MaxIter;
        public double Epsilon;

        public MCvTermCriteria(int maxIteration, double eps)
        {
            MaxIter = maxIteration;
            Epsilon = eps;
        }
    }
}
