namespace EvraDor.E
{
    /// <summary>
    /// The state of a file requested from the hub.
    /// </summary>
    public enum DownloadState
    {
        Requested
    }
}
