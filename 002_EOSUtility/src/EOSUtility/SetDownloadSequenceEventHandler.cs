/*
 * Callback signature for handlers receiving SetDownloadSequenceEventArgs from a sender.
 */
namespace EOSUtility
{
    public delegate void SetDownloadSequenceEventHandler(object sender, SetDownloadSequenceEventArgs e);

}
