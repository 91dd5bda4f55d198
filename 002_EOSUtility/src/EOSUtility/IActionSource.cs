/*
 * Source side of the action pattern: takes IActionListener receivers, holds an action command
 * string, and fires events carrying an argument object.
 */
using System;

namespace EOSUtility
{
    //--------------------------------------------------
    #region IActionSource

    public interface IActionSource {

        void addActionListener(IActionListener listener);
        void setActionCommand(string command);
        void fireEvent(Object arg);
    }

    //--------------------------------------------------

    #endregion
}
