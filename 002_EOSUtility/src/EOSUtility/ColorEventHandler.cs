/*
 * Callback signature for handlers receiving ColorEventArgs from a sender.
 */
using System;

namespace EOSUtility
{
    public delegate void ColorEventHandler(Object sender, ColorEventArgs e);
}
