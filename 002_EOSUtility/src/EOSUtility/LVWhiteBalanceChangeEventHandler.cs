/*
 * Callback signature for handlers receiving LVWhiteBalanceChangeEventArgs from a sender.
 */
namespace EOSUtility
{
    public delegate void LVWhiteBalanceChangeEventHandler(object sender, LVWhiteBalanceChangeEventArgs e);
}
