using TaldeRia.Properties;
using System.Runtime.CompilerServices;

namespace TaldeRia
{
	public class XMCInitDlg : global::System.Windows.Forms.Form
	{
		private global::System.EventHandler cancel2Handler;

		private global::System.EventHandler next2Handler;

		private global::System.Drawing.Bitmap bitmap;

		private bool m_Close;

		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.Button XMCInitCancel;

		private global::System.Windows.Forms.Label XMCInitLabel2;

		private global::System.Windows.Forms.Label XMCInitLabel1;

		private global::System.Windows.Forms.Button XMCInitFinish;

		private global::System.Windows.Forms.PictureBox pictureBox1;

		public event global::System.EventHandler Cancel2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cancel2Handler = (global::System.EventHandler)global::System.Delegate.Combine(this.cancel2Handler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cancel2Handler = (global::System.EventHandler)global::System.Delegate.Remove(this.cancel2Handler, value);
			}
		}

		public event global::System.EventHandler Next2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.next2Handler = (global::System.EventHandler)global::System.Delegate.Combine(this.next2Handler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.next2Handler = (global::System.EventHandler)global::System.Delegate.Remove(this.next2Handler, value);
			}
		}

		public bool CloseFlag
		{
			get
			{
				return this.m_Close;
			}
			set
			{
				this.m_Close = value;
			}
		}

		public XMCInitDlg()
		{
			this.InitializeComponent();
		}

		private void XMCInitCancel_Click(object sender, global::System.EventArgs e)
		{
			if (!this.Modal && this.cancel2Handler != null)
			{
				this.cancel2Handler(this, new global::System.EventArgs());
			}
		}

		private void XMCInitNext_Click(object sender, global::System.EventArgs e)
		{
			if (this.next2Handler != null)
			{
				this.next2Handler(this, new global::System.EventArgs());
			}
		}

		private void XMCInitDlg_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == global::System.Windows.Forms.DialogResult.Cancel && !this.m_Close)
			{
				if (this.cancel2Handler != null)
				{
					this.cancel2Handler(this, new global::System.EventArgs());
					return;
				}
			}
			else
			{
				this.m_Close = false;
			}
		}

		private void pictureBox1_Paint(object sender, global::System.Windows.Forms.PaintEventArgs e)
		{
			this.bitmap?.Dispose();
			this.bitmap = new global::System.Drawing.Bitmap(Resources.EU_OSK_CARD);
			this.bitmap.MakeTransparent(global::System.Drawing.Color.Magenta);
			e.Graphics.DrawImage(this.bitmap, new global::System.Drawing.Point(0, 0));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::TaldeRia.XMCInitDlg));
			this.XMCInitCancel = new global::System.Windows.Forms.Button();
			this.XMCInitLabel2 = new global::System.Windows.Forms.Label();
			this.XMCInitLabel1 = new global::System.Windows.Forms.Label();
			this.XMCInitFinish = new global::System.Windows.Forms.Button();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.XMCInitCancel.AccessibleDescription = null;
			this.XMCInitCancel.AccessibleName = null;
			componentResourceManager.ApplyResources(this.XMCInitCancel, "XMCInitCancel");
			this.XMCInitCancel.BackgroundImage = null;
			this.XMCInitCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.XMCInitCancel.Font = null;
			this.XMCInitCancel.Name = "XMCInitCancel";
			this.XMCInitCancel.UseVisualStyleBackColor = true;
			this.XMCInitCancel.Click += new global::System.EventHandler(this.XMCInitCancel_Click);
			this.XMCInitLabel2.AccessibleDescription = null;
			this.XMCInitLabel2.AccessibleName = null;
			componentResourceManager.ApplyResources(this.XMCInitLabel2, "XMCInitLabel2");
			this.XMCInitLabel2.Font = null;
			this.XMCInitLabel2.Name = "XMCInitLabel2";
			this.XMCInitLabel1.AccessibleDescription = null;
			this.XMCInitLabel1.AccessibleName = null;
			componentResourceManager.ApplyResources(this.XMCInitLabel1, "XMCInitLabel1");
			this.XMCInitLabel1.Name = "XMCInitLabel1";
			this.XMCInitFinish.AccessibleDescription = null;
			this.XMCInitFinish.AccessibleName = null;
			componentResourceManager.ApplyResources(this.XMCInitFinish, "XMCInitFinish");
			this.XMCInitFinish.BackgroundImage = null;
			this.XMCInitFinish.Font = null;
			this.XMCInitFinish.Name = "XMCInitFinish";
			this.XMCInitFinish.UseVisualStyleBackColor = true;
			this.XMCInitFinish.Click += new global::System.EventHandler(this.XMCInitNext_Click);
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			base.AcceptButton = this.XMCInitFinish;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			base.CancelButton = this.XMCInitCancel;
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.XMCInitFinish);
			base.Controls.Add(this.XMCInitCancel);
			base.Controls.Add(this.XMCInitLabel1);
			base.Controls.Add(this.XMCInitLabel2);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "XMCInitDlg";
			base.ShowInTaskbar = false;
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.XMCInitDlg_FormClosing);
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
