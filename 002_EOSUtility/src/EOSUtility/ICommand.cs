/*
 * Single-method command contract; execute reports its outcome as a bool.
 */
namespace EOSUtility
{
    //--------------------------------------------------
    #region ICommand

    public interface ICommand {

        bool execute();
    }
    #endregion
}
