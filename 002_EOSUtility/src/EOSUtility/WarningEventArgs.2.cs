/*
 * Declares the warning handler signature and a two-value cancel state.
 */
namespace EOSUtility {
    public delegate void WarningEventHandler(object sender, WarningEventArgs e);

    public enum CancelState {
        NoCanceling,
        Canceled,
    }
}
