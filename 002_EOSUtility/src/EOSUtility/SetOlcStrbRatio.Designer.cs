namespace EOSUtility
{
	partial class SetOlcStrbRatio
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnFirst = new CustomControl.BitmapButton();
			this.btnPrev = new CustomControl.BitmapButton();
			this.btnNext = new CustomControl.BitmapButton();
			this.btnLast = new CustomControl.BitmapButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnFirst
			// 
			this.btnFirst.BackColor = System.Drawing.Color.Transparent;
			this.btnFirst.FlatAppearance.BorderSize = 0;
			this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFirst.ForeColor = System.Drawing.Color.Transparent;
			this.btnFirst.Image = null;
			this.btnFirst.ImageClicked = CaptureResource.EU_SET_TOP_C;
			this.btnFirst.ImageDisabled = CaptureResource.EU_SET_TOP_D;
			this.btnFirst.ImageFocused = CaptureResource.EU_SET_Top_N;
			this.btnFirst.ImageMask = null;
			this.btnFirst.ImageMouseOver = CaptureResource.EU_SET_TOP_R;
			this.btnFirst.ImageNormal = CaptureResource.EU_SET_Top_N;
			this.btnFirst.Location = new System.Drawing.Point(3, 40);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(16, 32);
			this.btnFirst.TabIndex = 7;
			this.btnFirst.TabStop = false;
			this.btnFirst.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnFirst.TransparentColor = System.Drawing.Color.Empty;
			this.btnFirst.UseVisualStyleBackColor = true;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// btnPrev
			// 
			this.btnPrev.BackColor = System.Drawing.Color.Transparent;
			this.btnPrev.FlatAppearance.BorderSize = 0;
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrev.ForeColor = System.Drawing.Color.Transparent;
			this.btnPrev.Image = null;
			this.btnPrev.ImageClicked = CaptureResource.EU_SET_PREV_C;
			this.btnPrev.ImageDisabled = CaptureResource.EU_SET_PREV_D;
			this.btnPrev.ImageFocused = CaptureResource.EU_SET_PREV_N;
			this.btnPrev.ImageMask = null;
			this.btnPrev.ImageMouseOver = CaptureResource.EU_SET_PREV_R;
			this.btnPrev.ImageNormal = CaptureResource.EU_SET_PREV_N;
			this.btnPrev.Location = new System.Drawing.Point(23, 40);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(16, 32);
			this.btnPrev.TabIndex = 8;
			this.btnPrev.TabStop = false;
			this.btnPrev.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnPrev.TransparentColor = System.Drawing.Color.Empty;
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.ForeColor = System.Drawing.Color.Transparent;
			this.btnNext.Image = null;
			this.btnNext.ImageClicked = CaptureResource.EU_SET_NEXT_C;
			this.btnNext.ImageDisabled = CaptureResource.EU_SET_NEXT_D;
			this.btnNext.ImageFocused = CaptureResource.EU_SET_NEXT_N;
			this.btnNext.ImageMask = null;
			this.btnNext.ImageMouseOver = CaptureResource.EU_SET_NEXT_R;
			this.btnNext.ImageNormal = CaptureResource.EU_SET_NEXT_N;
			this.btnNext.Location = new System.Drawing.Point(326, 40);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(16, 32);
			this.btnNext.TabIndex = 5;
			this.btnNext.TabStop = false;
			this.btnNext.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnNext.TransparentColor = System.Drawing.Color.Empty;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnLast
			// 
			this.btnLast.BackColor = System.Drawing.Color.Transparent;
			this.btnLast.FlatAppearance.BorderSize = 0;
			this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLast.ForeColor = System.Drawing.Color.Transparent;
			this.btnLast.Image = null;
			this.btnLast.ImageClicked = CaptureResource.EU_SET_END_C;
			this.btnLast.ImageDisabled = CaptureResource.EU_SET_END_D;
			this.btnLast.ImageFocused = CaptureResource.EU_SET_END_N;
			this.btnLast.ImageMask = null;
			this.btnLast.ImageMouseOver = CaptureResource.EU_SET_END_R;
			this.btnLast.ImageNormal = CaptureResource.EU_SET_END_N;
			this.btnLast.Location = new System.Drawing.Point(346, 40);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(16, 32);
			this.btnLast.TabIndex = 6;
			this.btnLast.TabStop = false;
			this.btnLast.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnLast.TransparentColor = System.Drawing.Color.Empty;
			this.btnLast.UseVisualStyleBackColor = true;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = StroboResource.EU_FLASH_SET_TITLE_LONG;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(359, 32);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.titlePaint);
			// 
			// SetOlcStrbRatio
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.ClientSize = new System.Drawing.Size(365, 79);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnLast);
			this.DoubleBuffered = true;
			this.Name = "SetOlcStrbRatio";
			this.Load += new System.EventHandler(this.SetOlcStrbRatio_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private CustomControl.BitmapButton btnFirst;
		private CustomControl.BitmapButton btnPrev;
		private CustomControl.BitmapButton btnNext;
		private CustomControl.BitmapButton btnLast;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
