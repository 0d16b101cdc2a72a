// Stands in for Emgu.CV (not served here): the enum members DataCollectApp uses, with OpenCV's values.
namespace Emgu.CV.CvEnum
{
    public enum DepthType
    {
        Cv32F = 5,
    }

    public enum ColorConversion
    {
        Bgr2Gray = 6,
    }

    public enum ImreadModes
    {
        Color = 1,
    }

    public enum LineType
    {
        EightConnected = 8,
        AntiAlias = 16,
    }

    public enum Inter
    {
        Cubic = 2,
    }
}
