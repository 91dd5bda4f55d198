namespace EOSUtility
{
    /// <summary>
    /// Camera model K287 (model ID 0x80000287).
    /// </summary>
    class CameraModelK287 : CameraModel
    {
    }
}
