/*
 * Subclass of CameraModelRAPI with a private method returning one fixed expected image data size.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    class CameraModelK153 : CameraModelRAPI
    {
        public CameraModelK153() { }

        private UInt32 getExpectedImageDataSize()
        {
            return 9206497;
        }
    }
}
