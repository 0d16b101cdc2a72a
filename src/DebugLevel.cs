namespace DataCollectApp
{
    /// <summary>
    /// The result of a calibration step; the log box prints nothing for None.
    /// </summary>
    public enum DebugLevel
    {
        None,
        Info,
        Warning,
        Error,
    }
}
