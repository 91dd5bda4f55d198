/*
 * Panel that animates its child controls. Start repaints and enables a 50 ms timer (about 20 ticks
 * a second). Each tick repaints, steps every PresentationControl child once and checks whether any
 * is still playing; when none is, the timer is switched off and MotionEnded is raised.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CustomControl
{
    public class PresentationView : Panel
    {
        private IContainer components;
        private System.Windows.Forms.Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自動生成のコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PresentationView
            // 
            this.Size = new System.Drawing.Size(334, 309);
            this.ResumeLayout(false);

        }
        #endregion

        private EventHandler dr;
        public event EventHandler MotionEnded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { dr += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { dr -= value; }
        }


        public PresentationView()
        {
            InitializeComponent();
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Refresh();
            bool flgTimerStop = false;
            foreach (Control c in this.Controls)
            {
                // Each child is stepped before IsPlaying is read, so one that finishes on this
                // step already counts as stopped. Non-PresentationControl children fail the cast
                // and are skipped by the empty catch. With no children at all, the timer stops on
                // the first tick.
                try
                {
                    ((PresentationControl)c).ActionControl();
                    if (((PresentationControl)c).IsPlaying) { flgTimerStop = true; }
                }
                catch { }
            }

            if (flgTimerStop == false)
            {
                timer1.Enabled = false;
                if (dr != null) { dr.Invoke(this, EventArgs.Empty); }
            }
        }


        public void Start()
        {
            this.Refresh();

            timer1.Enabled = true;
        }

    }
}
