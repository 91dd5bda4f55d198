/*
 * Receiver side of an action pattern: gets an action string plus its event arguments.
 */
using System;

namespace EOSUtility
{
    //--------------------------------------------------
    #region IActionListener

    public interface IActionListener {

        void actionPerformed(string action, EventArgs e);
    }
    #endregion
}
