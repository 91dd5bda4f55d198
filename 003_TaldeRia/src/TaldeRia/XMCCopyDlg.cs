/*
 * A fixed-size wizard-style dialog that shows one of three instruction panels for the current copy
 * state and passes Back, Next and Cancel clicks to subscribers through events. Setting CopyState
 * changes which panels and buttons are visible. In states 2 and 3, the Cancel button or a
 * cancel-style close asks whether to close the application. A Yes answer sets m_Close and raises
 * FormCloseEvent; No clears DialogResult and keeps the form open. The picture box builds its
 * bitmap on first paint and keeps it until Dispose.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TaldeRia
{
	public class XMCCopyDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label XMCCopyLabel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Values accepted by CopyState. Any other value is stored, but the visibility of controls
		/// stays as it was.
		/// </summary>
		private static class XMCCopyState
		{
			public const uint kCancelAll = 0;
			public const uint kInsert = 1;
			public const uint kTouch = 2;
			public const uint kRemove = 3;
		}

		#region ====== Constructors and Destructors ======
		/*****************************************************************************
		 *  Method:         XMCCopyDlg
		 *  Notes:          Constructors
		 *****************************************************************************/
		public XMCCopyDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // This must follow InitializeComponent because the setter touches the controls. Using
            // the property rather than the field also hides every panel plus Cancel and Next from
            // the start.
            CopyState = XMCCopyState.kCancelAll;
		}


		/*****************************************************************************
		 *  Method:         Dispose
		 *  Notes:          Clean up any resources being used.
		 *****************************************************************************/
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// This holds the bitmap cached by pictureBox1_Paint, which is still null if the
				// picture was never painted.
				bitmap?.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region ====== Windows Form Designer generated code ======
        private System.Windows.Forms.Button XMCCopyBack;
        private System.Windows.Forms.Button XMCCopyNext;
        private System.Windows.Forms.Button XMCCopyCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label XMCCopyLabel11;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label XMCCopyLabel22;
		private System.Windows.Forms.Label XMCCopyLabel21;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label XMCCopyLabel31;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMCCopyDlg));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.XMCCopyLabel1 = new System.Windows.Forms.Label();
			this.XMCCopyBack = new System.Windows.Forms.Button();
			this.XMCCopyNext = new System.Windows.Forms.Button();
			this.XMCCopyCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.XMCCopyLabel11 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.XMCCopyLabel22 = new System.Windows.Forms.Label();
			this.XMCCopyLabel21 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.XMCCopyLabel31 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// XMCCopyLabel1
			// 
			this.XMCCopyLabel1.AccessibleDescription = null;
			this.XMCCopyLabel1.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyLabel1, "XMCCopyLabel1");
			this.XMCCopyLabel1.Name = "XMCCopyLabel1";
			// 
			// XMCCopyBack
			// 
			this.XMCCopyBack.AccessibleDescription = null;
			this.XMCCopyBack.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyBack, "XMCCopyBack");
			this.XMCCopyBack.BackgroundImage = null;
			this.XMCCopyBack.Font = null;
			this.XMCCopyBack.Name = "XMCCopyBack";
			this.XMCCopyBack.UseVisualStyleBackColor = true;
			this.XMCCopyBack.Click += new System.EventHandler(this.XMCCopyBack_Click);
			// 
			// XMCCopyNext
			// 
			this.XMCCopyNext.AccessibleDescription = null;
			this.XMCCopyNext.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyNext, "XMCCopyNext");
			this.XMCCopyNext.BackgroundImage = null;
			this.XMCCopyNext.Font = null;
			this.XMCCopyNext.Name = "XMCCopyNext";
			this.XMCCopyNext.UseVisualStyleBackColor = true;
			this.XMCCopyNext.Click += new System.EventHandler(this.XMCCopyNext_Click);
			// 
			// XMCCopyCancel
			// 
			this.XMCCopyCancel.AccessibleDescription = null;
			this.XMCCopyCancel.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyCancel, "XMCCopyCancel");
			this.XMCCopyCancel.BackgroundImage = null;
			this.XMCCopyCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.XMCCopyCancel.Font = null;
			this.XMCCopyCancel.Name = "XMCCopyCancel";
			this.XMCCopyCancel.UseVisualStyleBackColor = true;
			this.XMCCopyCancel.Click += new System.EventHandler(this.XMCCopyCancel_Click);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.XMCCopyLabel11);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// XMCCopyLabel11
			// 
			this.XMCCopyLabel11.AccessibleDescription = null;
			this.XMCCopyLabel11.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyLabel11, "XMCCopyLabel11");
			this.XMCCopyLabel11.Font = null;
			this.XMCCopyLabel11.Name = "XMCCopyLabel11";
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.XMCCopyLabel22);
			this.panel2.Controls.Add(this.XMCCopyLabel21);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// XMCCopyLabel22
			// 
			this.XMCCopyLabel22.AccessibleDescription = null;
			this.XMCCopyLabel22.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyLabel22, "XMCCopyLabel22");
			this.XMCCopyLabel22.Font = null;
			this.XMCCopyLabel22.ForeColor = System.Drawing.Color.Red;
			this.XMCCopyLabel22.Name = "XMCCopyLabel22";
			// 
			// XMCCopyLabel21
			// 
			this.XMCCopyLabel21.AccessibleDescription = null;
			this.XMCCopyLabel21.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyLabel21, "XMCCopyLabel21");
			this.XMCCopyLabel21.Font = null;
			this.XMCCopyLabel21.Name = "XMCCopyLabel21";
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackgroundImage = null;
			this.panel3.Controls.Add(this.XMCCopyLabel31);
			this.panel3.Name = "panel3";
			// 
			// XMCCopyLabel31
			// 
			this.XMCCopyLabel31.AccessibleDescription = null;
			this.XMCCopyLabel31.AccessibleName = null;
			resources.ApplyResources(this.XMCCopyLabel31, "XMCCopyLabel31");
			this.XMCCopyLabel31.Font = null;
			this.XMCCopyLabel31.Name = "XMCCopyLabel31";
			// 
			// XMCCopyDlg
			// 
			this.AcceptButton = this.XMCCopyNext;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.XMCCopyCancel;
			this.Controls.Add(this.XMCCopyBack);
			this.Controls.Add(this.XMCCopyNext);
			this.Controls.Add(this.XMCCopyCancel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.XMCCopyLabel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XMCCopyDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XMCCopyDlg_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		
		#endregion

		#region ====== Event Variables ======
		public event EventHandler Cancel2;
		public event EventHandler Back2;
		public event EventHandler Next2;
		public event EventHandler FormCloseEvent;
		#endregion

		#region ====== Private Variables ======
		/// <summary>
		/// Raw state behind CopyState; only the property setter also updates visibility.
		/// </summary>
		private uint m_copyState;
	    private Bitmap bitmap;

	    /// <summary>
	    /// Set true by a Yes answer in MessageClosingQuestion or through CloseFlag, so that
	    /// XMCCopyDlg_FormClosing lets the next cancel-style close through without asking.
	    /// </summary>
	    private bool m_Close;
		#endregion

		#region ====== Properties ======
		public bool CloseFlag
		{
			set
			{
				m_Close = value;
			}
			get
			{
				return m_Close;
			}
		}

		public uint CopyState
		{
			set 
			{
				m_copyState = value;
				// For example, CopyState = 2 shows panel2, Cancel and Next, and hides panel1 and
				// panel3. XMCCopyBack is never shown or hidden here.
				switch (m_copyState)
				{
					case XMCCopyState.kCancelAll:	       // No cancel and no next button visible
						panel1.Hide();
						panel2.Hide();
						panel3.Hide();
						XMCCopyCancel.Hide();
						XMCCopyNext.Hide();
						break;
					case XMCCopyState.kInsert:        // Insert Pkt
                        panel1.Show();
						panel2.Hide();
						panel3.Hide();
						XMCCopyCancel.Show();
						XMCCopyNext.Show();
						break;
					case XMCCopyState.kTouch:       // Touch XIO 0  SPOC info copied to Boot Sector
						XMCCopyCancel.Show();
						XMCCopyNext.Show();
						panel1.Hide();
						panel2.Show();
						panel3.Hide();
						break;
					case XMCCopyState.kRemove:      // Remove the XIO 0
						XMCCopyCancel.Show();
						XMCCopyNext.Show();
						panel1.Hide();
						panel2.Hide();
						panel3.Show();
						break;										 
					default:
						break;
				}
			}
			get 
			{
				return m_copyState;
			}
		}
		#endregion

		#region ====== Events ======
		private void XMCCopyCancel_Click(object sender, System.EventArgs e)
		{
			// In state 1 Cancel only raises Cancel2, with no question. In state 0 neither branch
			// runs.
			if (m_copyState == XMCCopyState.kInsert)
				{
				Cancel2?.Invoke(this, new EventArgs());
			}
			else if (m_copyState == XMCCopyState.kTouch  ||  m_copyState == XMCCopyState.kRemove)
			{
				// Cancel is set before asking; a No answer resets it to None in
				// MessageClosingQuestion.
				DialogResult = DialogResult.Cancel;
				MessageClosingQuestion(FormCloseEvent);
			}
		}

		private void XMCCopyBack_Click(object sender, System.EventArgs e)
		{
			Back2?.Invoke(this, new EventArgs());
			
		}

		private void XMCCopyNext_Click(object sender, System.EventArgs e)
		{
			Next2?.Invoke(this, new EventArgs());
		}

		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			 if (bitmap == null)
			 {
				 // The resource image is copied into a new Bitmap and released at once. Magenta is
				 // made transparent a single time, and the cached copy is then drawn at the
				 // top-left on each paint.
				 using (Image card = Properties.Resources.EU_OSK_CARD)
				 {
					 bitmap = new Bitmap(card);
				 }
				 bitmap.MakeTransparent(Color.Magenta);
			 }
			 e.Graphics.DrawImage(bitmap, new Point(0,0));
		}

	    private void XMCCopyDlg_FormClosing(object sender, FormClosingEventArgs e)
	    {
	        // Only a Cancel close that has not been confirmed is intercepted. Any other close
	        // passes and clears m_Close, so the next close is checked again.
	        if (DialogResult == DialogResult.Cancel && !m_Close)
	        {
	            // It is in Insert Media state, it can close the dlg directly.
	            if (m_copyState == XMCCopyState.kInsert)
	            {
	                Cancel2?.Invoke(this, new EventArgs());
	            }
	            else if (m_copyState == XMCCopyState.kTouch || m_copyState == XMCCopyState.kRemove)
	            {
	                // The question is skipped if another handler has already vetoed the close.
	                if (!e.Cancel && !m_Close)
	                {
	                    MessageClosingQuestion(FormCloseEvent);
	                    // Any answer other than Yes leaves m_Close false, so the close is vetoed.
	                    if (!m_Close)
	                    {
	                        // Cancel is false only when use selects yes to close the Application
	                        e.Cancel = true;
	                    }
	                }
	            }
	        }
	        else
	        {
	            m_Close = false;
	        }
	    }

		/// <summary>
		/// Shows the close-application question. On Yes it sets m_Close and calls eHandler, which
		/// is FormCloseEvent at both call sites; on No it clears DialogResult; any other answer
		/// changes nothing.
		/// </summary>
		private void MessageClosingQuestion (EventHandler eHandler)
		{
			DialogResult midResult;

            midResult = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);

			switch (midResult)
			{
				case DialogResult.Yes:
					m_Close = true;
					if (eHandler != null)
					{
						eHandler(this, new EventArgs());				// return from Message Box
					}
					break;
				case DialogResult.No:
					DialogResult = DialogResult.None;
					m_Close = false;
					break;
				default:
					break; 
			}
		}
		#endregion
	}
}
