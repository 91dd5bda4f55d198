/*
 * Callback signature for handlers receiving ReceivedEventFromDPPArgs data from a sender.
 */
using System;

namespace EOSUtility
{
    public delegate void DataReceivedEventHandler(Object sender, ReceivedEventFromDPPArgs e);
}
