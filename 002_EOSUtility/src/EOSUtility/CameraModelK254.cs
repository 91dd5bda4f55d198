/*
 * A related camera model that inherits all custom-function caching and special-property transfer
 * from CameraModelK176. It overrides only the live view zoom steps, focus center, image sizes and
 * self-timer icon index.
 */
using System.Drawing;

namespace EOSUtility
{
	class CameraModelK254 : CameraModelK176
	{
    /// <summary>
    /// Every member not overridden here, including IsMirrorUp, SpecialProperty and the date limits,
    /// comes unchanged from CameraModelK176.
    /// </summary>
    override public int EvfZoomStepX { get { return 200; } }
    override public int EvfZoomStepY { get { return 200; } }
    override public Point FocusCenterPoint { get { return new Point(1560, 1040); } }
    override public Size LargeJpegSize { get { return new Size(3888, 2592); } }
    override public Size MiddleJpegSize { get { return new Size(2816, 1880); } }
    override public Size Middle1JpegSize { get { return new Size(0, 0); } }		// No material
    override public Size Middle2JpegSize { get { return new Size(0, 0); } }		// No material
    override public Size SmallJpegSize { get { return new Size(1936, 1288); } }
    override public Size RawSize { get { return new Size(3888, 2592); } }
    override public Size SmallRawSize { get { return new Size(0, 0); } }				// No material
    override public int selfTimerIconIndex { get { return 1; } }

}
}
