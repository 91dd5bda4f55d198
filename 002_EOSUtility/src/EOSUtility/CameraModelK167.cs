/*
 * Camera model subclass of CameraModelRAPI whose image-size helper always returns zero.
 */
namespace EOSUtility
{
    using EDSDKLib;

    class CameraModelK167 : CameraModelRAPI
    {
        private uint getExpectedImageDataSize()
        {
            return 0;
        }
    }
}
