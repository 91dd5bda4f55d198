/*
 * Declares the handler signature taking a sender and WillSoonShutDownEventArgs.
 */
namespace EOSUtility {
    public delegate void WillSoonShutDownEventHandler(object sender, WillSoonShutDownEventArgs e);
}
