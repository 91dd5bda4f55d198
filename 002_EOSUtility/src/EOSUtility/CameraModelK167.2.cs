/*
 * Camera model whose private getExpectedImageDataSize helper returns zero.
 */
using EDSDKLib;

namespace EOSUtility
{
    class CameraModelK167 : CameraModelRAPI
    {
        private uint getExpectedImageDataSize()
        {
            return 0;
        }
        public CameraModelK167()
        {
        }
    }
}
