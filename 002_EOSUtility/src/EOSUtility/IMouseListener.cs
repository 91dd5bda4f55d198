/*
 * Internal contract mirroring Windows Forms mouse events: down, move and up take MouseEventArgs,
 * while enter and leave take plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
    interface IMouseListener
    {
        void MouseDown(object sender, MouseEventArgs e);
        void MouseMove(object sender, MouseEventArgs e);
        void MouseUp(object sender, MouseEventArgs e);
        void MouseEnter(object sender, System.EventArgs e);
        void MouseLeave(object sender, System.EventArgs e);
    };
}
