namespace EOSUtility
{
    /// <summary>
    /// Base of the cameras that speak the older RAPI protocol rather than PTP. They hand over each
    /// picture whole and take no command while one is being sent.
    /// </summary>
    public class CameraModelRAPI : CameraModel
    {
    }
}
