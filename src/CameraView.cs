namespace DataCollectApp
{
    /// <summary>
    /// The four cameras, numbered from 1 in Front, Right, Back, Left order; the name minus one is
    /// the 0..3 slot of the form's buffers and tabs.
    /// </summary>
    public enum CameraView
    {
        Front = 1,
        Right,
        Back,
        Left,
    }
}
