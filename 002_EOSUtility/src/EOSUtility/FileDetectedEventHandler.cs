/*
 * Callback signature for handlers told of a detected file through FileDetectedEventArgs.
 */
namespace EOSUtility
{
    public delegate void FileDetectedEventHandler(object sender, FileDetectedEventArgs e);
}
