/*
 * Callback signature for handlers receiving BulbExposureTimeEventArgs from a sender.
 */
using System;

namespace EOSUtility
{
    public delegate void BulbExposureTimeEventHandler(Object sender, BulbExposureTimeEventArgs e);
}
