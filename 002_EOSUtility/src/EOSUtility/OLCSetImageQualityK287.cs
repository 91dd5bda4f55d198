/*
 * Builds a WinForms panel that shows 35 image buttons in a four-column grid below a stretched
 * header picture. The buttons' mouse and focus events, and the picture's Paint event, are handed
 * to inherited methods: mouseEnter, mouseLeave, gotFocus, lostFocus, mouseDown and sizePaint. The
 * constructor runs InitializeComponent first, because the button fields are null until it creates
 * them. It then collects the buttons into the inherited buttons array and gives each one a uint
 * Tag. On Load, the inherited load method runs before the inherited timer is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CustomControl;

namespace EOSUtility
{
	/// <summary>
	/// Each button is 96 by 32 and is placed at x 8, 106, 204 or 302, one column per name prefix
	/// (none, R, MR, SR). Rows are 34 pixels apart, a 2-pixel gap: y is 47 for the RAW row, then
	/// 81, 115, 149 and so on down to 319. The first column has no button at y 47.
	/// </summary>
	public class OLCSetImageQualityK287 : OLCSetImageQualityBase
	{
		#region "Designer variables"
		
		System.ComponentModel.IContainer components;
		
		private CustomControl.BitmapButton btnImageQualityLF;
		private CustomControl.BitmapButton btnImageQualityMF;
		private CustomControl.BitmapButton btnImageQualityS1F;
		private CustomControl.BitmapButton btnImageQualityLN;
		private CustomControl.BitmapButton btnImageQualityRAW;
		private CustomControl.BitmapButton btnImageQualityRLF;
		private CustomControl.BitmapButton btnImageQualityRMF;
		private CustomControl.BitmapButton btnImageQualityRMN;
		private CustomControl.BitmapButton btnImageQualityRLN;
		private CustomControl.BitmapButton btnImageQualityRS1N;
		private CustomControl.BitmapButton btnImageQualityMN;
		private CustomControl.BitmapButton btnImageQualityS1N;
		private CustomControl.BitmapButton btnImageQualityRS1F;
		private System.Windows.Forms.PictureBox pictSize;
		private CustomControl.BitmapButton btnImageQualityMRLF;
		private CustomControl.BitmapButton btnImageQualityMRMF;
		private CustomControl.BitmapButton btnImageQualityMRMN;
		private CustomControl.BitmapButton btnImageQualityMRLN;
		private CustomControl.BitmapButton btnImageQualityMRS1N;
		private CustomControl.BitmapButton btnImageQualityMRS1F;
		private CustomControl.BitmapButton btnImageQualityMRAW;
		private CustomControl.BitmapButton btnImageQualitySRLF;
		private CustomControl.BitmapButton btnImageQualitySRLN;
		private CustomControl.BitmapButton btnImageQualitySRMF;
		private CustomControl.BitmapButton btnImageQualitySRMN;
		private CustomControl.BitmapButton btnImageQualitySRS1F;
		private CustomControl.BitmapButton btnImageQualitySRS1N;
		private CustomControl.BitmapButton btnImageQualitySRAW;
		private CustomControl.BitmapButton btnImageQualitySRS3;
		private CustomControl.BitmapButton btnImageQualityMRS3;
		private CustomControl.BitmapButton btnImageQualitySRS2;
		private CustomControl.BitmapButton btnImageQualityMRS2;
		private CustomControl.BitmapButton btnImageQualityRS2;
		private CustomControl.BitmapButton btnImageQualityS3;
		private CustomControl.BitmapButton btnImageQualityRS3;
		private CustomControl.BitmapButton btnImageQualityS2;
		#endregion
		
		/// <summary>
		/// components is disposed only on the disposing path and only if it is non-null.
		/// base.Dispose runs in every case, so the base class cleans up even when called from a
		/// finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region " Windows Form Designer generated code "
		
		/// <summary>
		/// Layout stays suspended while the 36 controls are configured, and ResumeLayout(false)
		/// skips an immediate layout pass. ClientSize 406 by 358 fits the last row: 319 + 32 = 351
		/// leaves a 7-pixel bottom margin, and 302 + 96 = 398 leaves 8 on the right.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictSize = new System.Windows.Forms.PictureBox();
			this.btnImageQualitySRS1N = new BitmapButton();
			this.btnImageQualityMRS1N = new BitmapButton();
			this.btnImageQualitySRS1F = new BitmapButton();
			this.btnImageQualityMRS1F = new BitmapButton();
			this.btnImageQualitySRMN = new BitmapButton();
			this.btnImageQualitySRMF = new BitmapButton();
			this.btnImageQualityMRMN = new BitmapButton();
			this.btnImageQualitySRLN = new BitmapButton();
			this.btnImageQualityMRMF = new BitmapButton();
			this.btnImageQualityMRLN = new BitmapButton();
			this.btnImageQualitySRAW = new BitmapButton();
			this.btnImageQualityMRAW = new BitmapButton();
			this.btnImageQualityRS1F = new BitmapButton();
			this.btnImageQualityS1N = new BitmapButton();
			this.btnImageQualityMN = new BitmapButton();
			this.btnImageQualityRS1N = new BitmapButton();
			this.btnImageQualityRLN = new BitmapButton();
			this.btnImageQualitySRLF = new BitmapButton();
			this.btnImageQualityRMN = new BitmapButton();
			this.btnImageQualityMRLF = new BitmapButton();
			this.btnImageQualityRMF = new BitmapButton();
			this.btnImageQualityRLF = new BitmapButton();
			this.btnImageQualityRAW = new BitmapButton();
			this.btnImageQualityLN = new BitmapButton();
			this.btnImageQualityS1F = new BitmapButton();
			this.btnImageQualityMF = new BitmapButton();
			this.btnImageQualityLF = new BitmapButton();
			this.btnImageQualitySRS3 = new BitmapButton();
			this.btnImageQualityMRS3 = new BitmapButton();
			this.btnImageQualitySRS2 = new BitmapButton();
			this.btnImageQualityMRS2 = new BitmapButton();
			this.btnImageQualityRS2 = new BitmapButton();
			this.btnImageQualityS3 = new BitmapButton();
			this.btnImageQualityRS3 = new BitmapButton();
			this.btnImageQualityS2 = new BitmapButton();
			((System.ComponentModel.ISupportInitialize)this.pictSize).BeginInit();
			this.SuspendLayout();
			//
			//pictSize
			//
			this.pictSize.BackgroundImage = CaptureResource.EU_IMG_SET_SIZE_LONG;
			this.pictSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictSize.Location = new System.Drawing.Point(8, 8);
			this.pictSize.Name = "pictSize";
			this.pictSize.Size = new System.Drawing.Size(390, 34);
			this.pictSize.TabIndex = 28;
			this.pictSize.TabStop = false;
			this.pictSize.Paint += new System.Windows.Forms.PaintEventHandler(this.pictSize_Paint);
			//
			//btnImageQualitySRS1N
			//
			this.btnImageQualitySRS1N.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS1N.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRS1N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRS1N.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS1N.Image = (Image)null;
			this.btnImageQualitySRS1N.ImageClicked = (Image)null;
			this.btnImageQualitySRS1N.ImageDisabled = (Image)null;
			this.btnImageQualitySRS1N.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_S1N_C;
			this.btnImageQualitySRS1N.ImageMask = (Image)null;
			this.btnImageQualitySRS1N.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_S1N_R;
			this.btnImageQualitySRS1N.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_S1N_N;
			this.btnImageQualitySRS1N.Location = new System.Drawing.Point(302, 251);
			this.btnImageQualitySRS1N.Name = "btnImageQualitySRS1N";
			this.btnImageQualitySRS1N.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRS1N.TabIndex = 32;
			this.btnImageQualitySRS1N.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRS1N.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRS1N.UseVisualStyleBackColor = true;
			this.btnImageQualitySRS1N.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRS1N.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRS1N.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRS1N.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRS1N.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRS1N
			//
			this.btnImageQualityMRS1N.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS1N.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRS1N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRS1N.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS1N.Image = (Image)null;
			this.btnImageQualityMRS1N.ImageClicked = (Image)null;
			this.btnImageQualityMRS1N.ImageDisabled = (Image)null;
			this.btnImageQualityMRS1N.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_S1N_C;
			this.btnImageQualityMRS1N.ImageMask = (Image)null;
			this.btnImageQualityMRS1N.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_S1N_R;
			this.btnImageQualityMRS1N.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_S1N_N;
			this.btnImageQualityMRS1N.Location = new System.Drawing.Point(204, 251);
			this.btnImageQualityMRS1N.Name = "btnImageQualityMRS1N";
			this.btnImageQualityMRS1N.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRS1N.TabIndex = 23;
			this.btnImageQualityMRS1N.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRS1N.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRS1N.UseVisualStyleBackColor = true;
			this.btnImageQualityMRS1N.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRS1N.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRS1N.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRS1N.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRS1N.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRS1F
			//
			this.btnImageQualitySRS1F.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS1F.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRS1F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRS1F.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS1F.Image = (Image)null;
			this.btnImageQualitySRS1F.ImageClicked = (Image)null;
			this.btnImageQualitySRS1F.ImageDisabled = (Image)null;
			this.btnImageQualitySRS1F.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_S1F_C;
			this.btnImageQualitySRS1F.ImageMask = (Image)null;
			this.btnImageQualitySRS1F.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_S1F_R;
			this.btnImageQualitySRS1F.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_S1F_N;
			this.btnImageQualitySRS1F.Location = new System.Drawing.Point(302, 217);
			this.btnImageQualitySRS1F.Name = "btnImageQualitySRS1F";
			this.btnImageQualitySRS1F.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRS1F.TabIndex = 31;
			this.btnImageQualitySRS1F.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRS1F.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRS1F.UseVisualStyleBackColor = true;
			this.btnImageQualitySRS1F.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRS1F.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRS1F.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRS1F.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRS1F.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRS1F
			//
			this.btnImageQualityMRS1F.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS1F.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRS1F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRS1F.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS1F.Image = (Image)null;
			this.btnImageQualityMRS1F.ImageClicked = (Image)null;
			this.btnImageQualityMRS1F.ImageDisabled = (Image)null;
			this.btnImageQualityMRS1F.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_S1F_C;
			this.btnImageQualityMRS1F.ImageMask = (Image)null;
			this.btnImageQualityMRS1F.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_S1F_R;
			this.btnImageQualityMRS1F.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_S1F_N;
			this.btnImageQualityMRS1F.Location = new System.Drawing.Point(204, 217);
			this.btnImageQualityMRS1F.Name = "btnImageQualityMRS1F";
			this.btnImageQualityMRS1F.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRS1F.TabIndex = 22;
			this.btnImageQualityMRS1F.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRS1F.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRS1F.UseVisualStyleBackColor = true;
			this.btnImageQualityMRS1F.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRS1F.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRS1F.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRS1F.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRS1F.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRMN
			//
			this.btnImageQualitySRMN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRMN.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRMN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRMN.Image = (Image)null;
			this.btnImageQualitySRMN.ImageClicked = (Image)null;
			this.btnImageQualitySRMN.ImageDisabled = (Image)null;
			this.btnImageQualitySRMN.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_MN_C;
			this.btnImageQualitySRMN.ImageMask = (Image)null;
			this.btnImageQualitySRMN.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_MN_R;
			this.btnImageQualitySRMN.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_MN_N;
			this.btnImageQualitySRMN.Location = new System.Drawing.Point(302, 183);
			this.btnImageQualitySRMN.Name = "btnImageQualitySRMN";
			this.btnImageQualitySRMN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRMN.TabIndex = 30;
			this.btnImageQualitySRMN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRMN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRMN.UseVisualStyleBackColor = true;
			this.btnImageQualitySRMN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRMN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRMN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRMN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRMN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRMF
			//
			this.btnImageQualitySRMF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRMF.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRMF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRMF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRMF.Image = (Image)null;
			this.btnImageQualitySRMF.ImageClicked = (Image)null;
			this.btnImageQualitySRMF.ImageDisabled = (Image)null;
			this.btnImageQualitySRMF.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_MF_C;
			this.btnImageQualitySRMF.ImageMask = (Image)null;
			this.btnImageQualitySRMF.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_MF_R;
			this.btnImageQualitySRMF.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_MF_N;
			this.btnImageQualitySRMF.Location = new System.Drawing.Point(302, 149);
			this.btnImageQualitySRMF.Name = "btnImageQualitySRMF";
			this.btnImageQualitySRMF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRMF.TabIndex = 29;
			this.btnImageQualitySRMF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRMF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRMF.UseVisualStyleBackColor = true;
			this.btnImageQualitySRMF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRMF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRMF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRMF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRMF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRMN
			//
			this.btnImageQualityMRMN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRMN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRMN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRMN.Image = (Image)null;
			this.btnImageQualityMRMN.ImageClicked = (Image)null;
			this.btnImageQualityMRMN.ImageDisabled = (Image)null;
			this.btnImageQualityMRMN.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_MN_C;
			this.btnImageQualityMRMN.ImageMask = (Image)null;
			this.btnImageQualityMRMN.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_MN_R;
			this.btnImageQualityMRMN.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_MN_N;
			this.btnImageQualityMRMN.Location = new System.Drawing.Point(204, 183);
			this.btnImageQualityMRMN.Name = "btnImageQualityMRMN";
			this.btnImageQualityMRMN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRMN.TabIndex = 21;
			this.btnImageQualityMRMN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRMN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRMN.UseVisualStyleBackColor = true;
			this.btnImageQualityMRMN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRMN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRMN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRMN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRMN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRLN
			//
			this.btnImageQualitySRLN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRLN.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRLN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRLN.Image = (Image)null;
			this.btnImageQualitySRLN.ImageClicked = (Image)null;
			this.btnImageQualitySRLN.ImageDisabled = (Image)null;
			this.btnImageQualitySRLN.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_LN_C;
			this.btnImageQualitySRLN.ImageMask = (Image)null;
			this.btnImageQualitySRLN.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_LN_R;
			this.btnImageQualitySRLN.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_LN_N;
			this.btnImageQualitySRLN.Location = new System.Drawing.Point(302, 115);
			this.btnImageQualitySRLN.Name = "btnImageQualitySRLN";
			this.btnImageQualitySRLN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRLN.TabIndex = 28;
			this.btnImageQualitySRLN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRLN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRLN.UseVisualStyleBackColor = true;
			this.btnImageQualitySRLN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRLN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRLN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRLN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRLN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRMF
			//
			this.btnImageQualityMRMF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRMF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRMF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRMF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRMF.Image = (Image)null;
			this.btnImageQualityMRMF.ImageClicked = (Image)null;
			this.btnImageQualityMRMF.ImageDisabled = (Image)null;
			this.btnImageQualityMRMF.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_MF_C;
			this.btnImageQualityMRMF.ImageMask = (Image)null;
			this.btnImageQualityMRMF.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_MF_R;
			this.btnImageQualityMRMF.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_MF_N;
			this.btnImageQualityMRMF.Location = new System.Drawing.Point(204, 149);
			this.btnImageQualityMRMF.Name = "btnImageQualityMRMF";
			this.btnImageQualityMRMF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRMF.TabIndex = 20;
			this.btnImageQualityMRMF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRMF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRMF.UseVisualStyleBackColor = true;
			this.btnImageQualityMRMF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRMF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRMF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRMF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRMF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRLN
			//
			this.btnImageQualityMRLN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRLN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRLN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRLN.Image = (Image)null;
			this.btnImageQualityMRLN.ImageClicked = (Image)null;
			this.btnImageQualityMRLN.ImageDisabled = (Image)null;
			this.btnImageQualityMRLN.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_LN_C;
			this.btnImageQualityMRLN.ImageMask = (Image)null;
			this.btnImageQualityMRLN.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_LN_R;
			this.btnImageQualityMRLN.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_LN_N;
			this.btnImageQualityMRLN.Location = new System.Drawing.Point(204, 115);
			this.btnImageQualityMRLN.Name = "btnImageQualityMRLN";
			this.btnImageQualityMRLN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRLN.TabIndex = 19;
			this.btnImageQualityMRLN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRLN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRLN.UseVisualStyleBackColor = true;
			this.btnImageQualityMRLN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRLN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRLN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRLN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRLN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRAW
			//
			this.btnImageQualitySRAW.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRAW.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRAW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRAW.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRAW.Image = (Image)null;
			this.btnImageQualitySRAW.ImageClicked = (Image)null;
			this.btnImageQualitySRAW.ImageDisabled = (Image)null;
			this.btnImageQualitySRAW.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_C;
			this.btnImageQualitySRAW.ImageMask = (Image)null;
			this.btnImageQualitySRAW.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_R;
			this.btnImageQualitySRAW.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_N;
			this.btnImageQualitySRAW.Location = new System.Drawing.Point(302, 47);
			this.btnImageQualitySRAW.Name = "btnImageQualitySRAW";
			this.btnImageQualitySRAW.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRAW.TabIndex = 26;
			this.btnImageQualitySRAW.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRAW.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRAW.UseVisualStyleBackColor = true;
			this.btnImageQualitySRAW.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRAW.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRAW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRAW.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRAW.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRAW
			//
			this.btnImageQualityMRAW.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRAW.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRAW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRAW.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRAW.Image = (Image)null;
			this.btnImageQualityMRAW.ImageClicked = (Image)null;
			this.btnImageQualityMRAW.ImageDisabled = (Image)null;
			this.btnImageQualityMRAW.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_C;
			this.btnImageQualityMRAW.ImageMask = (Image)null;
			this.btnImageQualityMRAW.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_R;
			this.btnImageQualityMRAW.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_N;
			this.btnImageQualityMRAW.Location = new System.Drawing.Point(204, 47);
			this.btnImageQualityMRAW.Name = "btnImageQualityMRAW";
			this.btnImageQualityMRAW.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRAW.TabIndex = 17;
			this.btnImageQualityMRAW.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRAW.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRAW.UseVisualStyleBackColor = true;
			this.btnImageQualityMRAW.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRAW.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRAW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRAW.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRAW.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRS1F
			//
			this.btnImageQualityRS1F.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS1F.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRS1F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRS1F.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS1F.Image = (Image)null;
			this.btnImageQualityRS1F.ImageClicked = (Image)null;
			this.btnImageQualityRS1F.ImageDisabled = (Image)null;
			this.btnImageQualityRS1F.ImageFocused = CaptureResource.EU_IMG_SET_RAW_S1F_C;
			this.btnImageQualityRS1F.ImageMask = (Image)null;
			this.btnImageQualityRS1F.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_S1F_R;
			this.btnImageQualityRS1F.ImageNormal = CaptureResource.EU_IMG_SET_RAW_S1F_N;
			this.btnImageQualityRS1F.Location = new System.Drawing.Point(106, 217);
			this.btnImageQualityRS1F.Name = "btnImageQualityRS1F";
			this.btnImageQualityRS1F.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRS1F.TabIndex = 13;
			this.btnImageQualityRS1F.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRS1F.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRS1F.UseVisualStyleBackColor = true;
			this.btnImageQualityRS1F.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRS1F.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRS1F.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRS1F.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRS1F.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityS1N
			//
			this.btnImageQualityS1N.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS1N.FlatAppearance.BorderSize = 0;
			this.btnImageQualityS1N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityS1N.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS1N.Image = (Image)null;
			this.btnImageQualityS1N.ImageClicked = (Image)null;
			this.btnImageQualityS1N.ImageDisabled = (Image)null;
			this.btnImageQualityS1N.ImageFocused = CaptureResource.EU_IMG_SET_S1N_C;
			this.btnImageQualityS1N.ImageMask = (Image)null;
			this.btnImageQualityS1N.ImageMouseOver = CaptureResource.EU_IMG_SET_S1N_R;
			this.btnImageQualityS1N.ImageNormal = CaptureResource.EU_IMG_SET_S1N_N;
			this.btnImageQualityS1N.Location = new System.Drawing.Point(8, 251);
			this.btnImageQualityS1N.Name = "btnImageQualityS1N";
			this.btnImageQualityS1N.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityS1N.TabIndex = 5;
			this.btnImageQualityS1N.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityS1N.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityS1N.UseVisualStyleBackColor = true;
			this.btnImageQualityS1N.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityS1N.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityS1N.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityS1N.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityS1N.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMN
			//
			this.btnImageQualityMN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMN.Image = (Image)null;
			this.btnImageQualityMN.ImageClicked = (Image)null;
			this.btnImageQualityMN.ImageDisabled = (Image)null;
			this.btnImageQualityMN.ImageFocused = CaptureResource.EU_IMG_SET_MN_C;
			this.btnImageQualityMN.ImageMask = (Image)null;
			this.btnImageQualityMN.ImageMouseOver = CaptureResource.EU_IMG_SET_MN_R;
			this.btnImageQualityMN.ImageNormal = CaptureResource.EU_IMG_SET_MN_N;
			this.btnImageQualityMN.Location = new System.Drawing.Point(8, 183);
			this.btnImageQualityMN.Name = "btnImageQualityMN";
			this.btnImageQualityMN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMN.TabIndex = 3;
			this.btnImageQualityMN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMN.UseVisualStyleBackColor = true;
			this.btnImageQualityMN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRS1N
			//
			this.btnImageQualityRS1N.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS1N.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRS1N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRS1N.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS1N.Image = (Image)null;
			this.btnImageQualityRS1N.ImageClicked = (Image)null;
			this.btnImageQualityRS1N.ImageDisabled = (Image)null;
			this.btnImageQualityRS1N.ImageFocused = CaptureResource.EU_IMG_SET_RAW_S1N_C;
			this.btnImageQualityRS1N.ImageMask = (Image)null;
			this.btnImageQualityRS1N.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_S1N_R;
			this.btnImageQualityRS1N.ImageNormal = CaptureResource.EU_IMG_SET_RAW_S1N_N;
			this.btnImageQualityRS1N.Location = new System.Drawing.Point(106, 251);
			this.btnImageQualityRS1N.Name = "btnImageQualityRS1N";
			this.btnImageQualityRS1N.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRS1N.TabIndex = 14;
			this.btnImageQualityRS1N.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRS1N.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRS1N.UseVisualStyleBackColor = true;
			this.btnImageQualityRS1N.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRS1N.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRS1N.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRS1N.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRS1N.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRLN
			//
			this.btnImageQualityRLN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRLN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRLN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRLN.Image = (Image)null;
			this.btnImageQualityRLN.ImageClicked = (Image)null;
			this.btnImageQualityRLN.ImageDisabled = (Image)null;
			this.btnImageQualityRLN.ImageFocused = CaptureResource.EU_IMG_SET_RAW_LN_C;
			this.btnImageQualityRLN.ImageMask = (Image)null;
			this.btnImageQualityRLN.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_LN_R;
			this.btnImageQualityRLN.ImageNormal = CaptureResource.EU_IMG_SET_RAW_LN_N;
			this.btnImageQualityRLN.Location = new System.Drawing.Point(106, 115);
			this.btnImageQualityRLN.Name = "btnImageQualityRLN";
			this.btnImageQualityRLN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRLN.TabIndex = 10;
			this.btnImageQualityRLN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRLN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRLN.UseVisualStyleBackColor = true;
			this.btnImageQualityRLN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRLN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRLN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRLN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRLN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRLF
			//
			this.btnImageQualitySRLF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRLF.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRLF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRLF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRLF.Image = (Image)null;
			this.btnImageQualitySRLF.ImageClicked = (Image)null;
			this.btnImageQualitySRLF.ImageDisabled = (Image)null;
			this.btnImageQualitySRLF.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_LF_C;
			this.btnImageQualitySRLF.ImageMask = (Image)null;
			this.btnImageQualitySRLF.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_LF_R;
			this.btnImageQualitySRLF.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_LF_N;
			this.btnImageQualitySRLF.Location = new System.Drawing.Point(302, 81);
			this.btnImageQualitySRLF.Name = "btnImageQualitySRLF";
			this.btnImageQualitySRLF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRLF.TabIndex = 27;
			this.btnImageQualitySRLF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRLF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRLF.UseVisualStyleBackColor = true;
			this.btnImageQualitySRLF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRLF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRLF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRLF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRLF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRMN
			//
			this.btnImageQualityRMN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRMN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRMN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRMN.Image = (Image)null;
			this.btnImageQualityRMN.ImageClicked = (Image)null;
			this.btnImageQualityRMN.ImageDisabled = (Image)null;
			this.btnImageQualityRMN.ImageFocused = CaptureResource.EU_IMG_SET_RAW_MN_C;
			this.btnImageQualityRMN.ImageMask = (Image)null;
			this.btnImageQualityRMN.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_MN_R;
			this.btnImageQualityRMN.ImageNormal = CaptureResource.EU_IMG_SET_RAW_MN_N;
			this.btnImageQualityRMN.Location = new System.Drawing.Point(106, 183);
			this.btnImageQualityRMN.Name = "btnImageQualityRMN";
			this.btnImageQualityRMN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRMN.TabIndex = 12;
			this.btnImageQualityRMN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRMN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRMN.UseVisualStyleBackColor = true;
			this.btnImageQualityRMN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRMN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRMN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRMN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRMN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRLF
			//
			this.btnImageQualityMRLF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRLF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRLF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRLF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRLF.Image = (Image)null;
			this.btnImageQualityMRLF.ImageClicked = (Image)null;
			this.btnImageQualityMRLF.ImageDisabled = (Image)null;
			this.btnImageQualityMRLF.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_LF_C;
			this.btnImageQualityMRLF.ImageMask = (Image)null;
			this.btnImageQualityMRLF.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_LF_R;
			this.btnImageQualityMRLF.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_LF_N;
			this.btnImageQualityMRLF.Location = new System.Drawing.Point(204, 81);
			this.btnImageQualityMRLF.Name = "btnImageQualityMRLF";
			this.btnImageQualityMRLF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRLF.TabIndex = 18;
			this.btnImageQualityMRLF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRLF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRLF.UseVisualStyleBackColor = true;
			this.btnImageQualityMRLF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRLF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRLF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRLF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRLF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRMF
			//
			this.btnImageQualityRMF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRMF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRMF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRMF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRMF.Image = (Image)null;
			this.btnImageQualityRMF.ImageClicked = (Image)null;
			this.btnImageQualityRMF.ImageDisabled = (Image)null;
			this.btnImageQualityRMF.ImageFocused = CaptureResource.EU_IMG_SET_RAW_MF_C;
			this.btnImageQualityRMF.ImageMask = (Image)null;
			this.btnImageQualityRMF.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_MF_R;
			this.btnImageQualityRMF.ImageNormal = CaptureResource.EU_IMG_SET_RAW_MF_N;
			this.btnImageQualityRMF.Location = new System.Drawing.Point(106, 149);
			this.btnImageQualityRMF.Name = "btnImageQualityRMF";
			this.btnImageQualityRMF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRMF.TabIndex = 11;
			this.btnImageQualityRMF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRMF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRMF.UseVisualStyleBackColor = true;
			this.btnImageQualityRMF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRMF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRMF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRMF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRMF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRLF
			//
			this.btnImageQualityRLF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRLF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRLF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRLF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRLF.Image = (Image)null;
			this.btnImageQualityRLF.ImageClicked = (Image)null;
			this.btnImageQualityRLF.ImageDisabled = (Image)null;
			this.btnImageQualityRLF.ImageFocused = CaptureResource.EU_IMG_SET_RAW_LF_C;
			this.btnImageQualityRLF.ImageMask = (Image)null;
			this.btnImageQualityRLF.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_LF_R;
			this.btnImageQualityRLF.ImageNormal = CaptureResource.EU_IMG_SET_RAW_LF_N;
			this.btnImageQualityRLF.Location = new System.Drawing.Point(106, 81);
			this.btnImageQualityRLF.Name = "btnImageQualityRLF";
			this.btnImageQualityRLF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRLF.TabIndex = 9;
			this.btnImageQualityRLF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRLF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRLF.UseVisualStyleBackColor = true;
			this.btnImageQualityRLF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRLF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRLF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRLF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRLF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRAW
			//
			this.btnImageQualityRAW.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRAW.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRAW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRAW.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRAW.Image = (Image)null;
			this.btnImageQualityRAW.ImageClicked = (Image)null;
			this.btnImageQualityRAW.ImageDisabled = (Image)null;
			this.btnImageQualityRAW.ImageFocused = CaptureResource.EU_IMG_SET_RAW_C;
			this.btnImageQualityRAW.ImageMask = (Image)null;
			this.btnImageQualityRAW.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_R;
			this.btnImageQualityRAW.ImageNormal = CaptureResource.EU_IMG_SET_RAW_N;
			this.btnImageQualityRAW.Location = new System.Drawing.Point(106, 47);
			this.btnImageQualityRAW.Name = "btnImageQualityRAW";
			this.btnImageQualityRAW.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRAW.TabIndex = 8;
			this.btnImageQualityRAW.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRAW.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRAW.UseVisualStyleBackColor = true;
			this.btnImageQualityRAW.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRAW.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRAW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRAW.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRAW.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityLN
			//
			this.btnImageQualityLN.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityLN.FlatAppearance.BorderSize = 0;
			this.btnImageQualityLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityLN.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityLN.Image = (Image)null;
			this.btnImageQualityLN.ImageClicked = (Image)null;
			this.btnImageQualityLN.ImageDisabled = (Image)null;
			this.btnImageQualityLN.ImageFocused = CaptureResource.EU_IMG_SET_LN_C;
			this.btnImageQualityLN.ImageMask = (Image)null;
			this.btnImageQualityLN.ImageMouseOver = CaptureResource.EU_IMG_SET_LN_R;
			this.btnImageQualityLN.ImageNormal = CaptureResource.EU_IMG_SET_LN_N;
			this.btnImageQualityLN.Location = new System.Drawing.Point(8, 115);
			this.btnImageQualityLN.Name = "btnImageQualityLN";
			this.btnImageQualityLN.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityLN.TabIndex = 1;
			this.btnImageQualityLN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityLN.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityLN.UseVisualStyleBackColor = true;
			this.btnImageQualityLN.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityLN.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityLN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityLN.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityLN.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityS1F
			//
			this.btnImageQualityS1F.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS1F.FlatAppearance.BorderSize = 0;
			this.btnImageQualityS1F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityS1F.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS1F.Image = (Image)null;
			this.btnImageQualityS1F.ImageClicked = (Image)null;
			this.btnImageQualityS1F.ImageDisabled = (Image)null;
			this.btnImageQualityS1F.ImageFocused = CaptureResource.EU_IMG_SET_S1F_C;
			this.btnImageQualityS1F.ImageMask = (Image)null;
			this.btnImageQualityS1F.ImageMouseOver = CaptureResource.EU_IMG_SET_S1F_R;
			this.btnImageQualityS1F.ImageNormal = CaptureResource.EU_IMG_SET_S1F_N;
			this.btnImageQualityS1F.Location = new System.Drawing.Point(8, 217);
			this.btnImageQualityS1F.Name = "btnImageQualityS1F";
			this.btnImageQualityS1F.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityS1F.TabIndex = 4;
			this.btnImageQualityS1F.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityS1F.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityS1F.UseVisualStyleBackColor = true;
			this.btnImageQualityS1F.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityS1F.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityS1F.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityS1F.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityS1F.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMF
			//
			this.btnImageQualityMF.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMF.Image = (Image)null;
			this.btnImageQualityMF.ImageClicked = (Image)null;
			this.btnImageQualityMF.ImageDisabled = (Image)null;
			this.btnImageQualityMF.ImageFocused = CaptureResource.EU_IMG_SET_MF_C;
			this.btnImageQualityMF.ImageMask = (Image)null;
			this.btnImageQualityMF.ImageMouseOver = CaptureResource.EU_IMG_SET_MF_R;
			this.btnImageQualityMF.ImageNormal = CaptureResource.EU_IMG_SET_MF_N;
			this.btnImageQualityMF.Location = new System.Drawing.Point(8, 149);
			this.btnImageQualityMF.Name = "btnImageQualityMF";
			this.btnImageQualityMF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMF.TabIndex = 2;
			this.btnImageQualityMF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMF.UseVisualStyleBackColor = true;
			this.btnImageQualityMF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityLF
			//
			this.btnImageQualityLF.BackColor = System.Drawing.Color.Gray;
			this.btnImageQualityLF.FlatAppearance.BorderSize = 0;
			this.btnImageQualityLF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityLF.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityLF.Image = (Image)null;
			this.btnImageQualityLF.ImageClicked = (Image)null;
			this.btnImageQualityLF.ImageDisabled = (Image)null;
			this.btnImageQualityLF.ImageFocused = CaptureResource.EU_IMG_SET_LF_C;
			this.btnImageQualityLF.ImageMask = (Image)null;
			this.btnImageQualityLF.ImageMouseOver = CaptureResource.EU_IMG_SET_LF_R;
			this.btnImageQualityLF.ImageNormal = CaptureResource.EU_IMG_SET_LF_N;
			this.btnImageQualityLF.Location = new System.Drawing.Point(8, 81);
			this.btnImageQualityLF.Name = "btnImageQualityLF";
			this.btnImageQualityLF.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityLF.TabIndex = 0;
			this.btnImageQualityLF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityLF.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityLF.UseVisualStyleBackColor = false;
			this.btnImageQualityLF.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityLF.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityLF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityLF.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityLF.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRS3
			//
			this.btnImageQualitySRS3.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS3.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRS3.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS3.Image = (Image)null;
			this.btnImageQualitySRS3.ImageClicked = (Image)null;
			this.btnImageQualitySRS3.ImageDisabled = (Image)null;
			this.btnImageQualitySRS3.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_S3_C;
			this.btnImageQualitySRS3.ImageMask = (Image)null;
			this.btnImageQualitySRS3.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_S3_R;
			this.btnImageQualitySRS3.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_S3_N;
			this.btnImageQualitySRS3.Location = new System.Drawing.Point(302, 319);
			this.btnImageQualitySRS3.Name = "btnImageQualitySRS3";
			this.btnImageQualitySRS3.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRS3.TabIndex = 34;
			this.btnImageQualitySRS3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRS3.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRS3.UseVisualStyleBackColor = true;
			this.btnImageQualitySRS3.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRS3.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRS3.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRS3.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRS3
			//
			this.btnImageQualityMRS3.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS3.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRS3.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS3.Image = (Image)null;
			this.btnImageQualityMRS3.ImageClicked = (Image)null;
			this.btnImageQualityMRS3.ImageDisabled = (Image)null;
			this.btnImageQualityMRS3.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_S3_C;
			this.btnImageQualityMRS3.ImageMask = (Image)null;
			this.btnImageQualityMRS3.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_S3_R;
			this.btnImageQualityMRS3.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_S3_N;
			this.btnImageQualityMRS3.Location = new System.Drawing.Point(204, 319);
			this.btnImageQualityMRS3.Name = "btnImageQualityMRS3";
			this.btnImageQualityMRS3.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRS3.TabIndex = 25;
			this.btnImageQualityMRS3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRS3.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRS3.UseVisualStyleBackColor = true;
			this.btnImageQualityMRS3.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRS3.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRS3.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRS3.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualitySRS2
			//
			this.btnImageQualitySRS2.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS2.FlatAppearance.BorderSize = 0;
			this.btnImageQualitySRS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualitySRS2.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualitySRS2.Image = (Image)null;
			this.btnImageQualitySRS2.ImageClicked = (Image)null;
			this.btnImageQualitySRS2.ImageDisabled = (Image)null;
			this.btnImageQualitySRS2.ImageFocused = CaptureResource.EU_IMG_SET_SRAW_S2_C;
			this.btnImageQualitySRS2.ImageMask = (Image)null;
			this.btnImageQualitySRS2.ImageMouseOver = CaptureResource.EU_IMG_SET_SRAW_S2_R;
			this.btnImageQualitySRS2.ImageNormal = CaptureResource.EU_IMG_SET_SRAW_S2_N;
			this.btnImageQualitySRS2.Location = new System.Drawing.Point(302, 285);
			this.btnImageQualitySRS2.Name = "btnImageQualitySRS2";
			this.btnImageQualitySRS2.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualitySRS2.TabIndex = 33;
			this.btnImageQualitySRS2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualitySRS2.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualitySRS2.UseVisualStyleBackColor = true;
			this.btnImageQualitySRS2.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualitySRS2.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualitySRS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualitySRS2.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualitySRS2.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityMRS2
			//
			this.btnImageQualityMRS2.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS2.FlatAppearance.BorderSize = 0;
			this.btnImageQualityMRS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityMRS2.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityMRS2.Image = (Image)null;
			this.btnImageQualityMRS2.ImageClicked = (Image)null;
			this.btnImageQualityMRS2.ImageDisabled = (Image)null;
			this.btnImageQualityMRS2.ImageFocused = CaptureResource.EU_IMG_SET_MRAW_S2_C;
			this.btnImageQualityMRS2.ImageMask = (Image)null;
			this.btnImageQualityMRS2.ImageMouseOver = CaptureResource.EU_IMG_SET_MRAW_S2_R;
			this.btnImageQualityMRS2.ImageNormal = CaptureResource.EU_IMG_SET_MRAW_S2_N;
			this.btnImageQualityMRS2.Location = new System.Drawing.Point(204, 285);
			this.btnImageQualityMRS2.Name = "btnImageQualityMRS2";
			this.btnImageQualityMRS2.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityMRS2.TabIndex = 24;
			this.btnImageQualityMRS2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityMRS2.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityMRS2.UseVisualStyleBackColor = true;
			this.btnImageQualityMRS2.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityMRS2.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityMRS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityMRS2.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityMRS2.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRS2
			//
			this.btnImageQualityRS2.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS2.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRS2.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS2.Image = (Image)null;
			this.btnImageQualityRS2.ImageClicked = (Image)null;
			this.btnImageQualityRS2.ImageDisabled = (Image)null;
			this.btnImageQualityRS2.ImageFocused = CaptureResource.EU_IMG_SET_RAW_S2_C;
			this.btnImageQualityRS2.ImageMask = (Image)null;
			this.btnImageQualityRS2.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_S2_R;
			this.btnImageQualityRS2.ImageNormal = CaptureResource.EU_IMG_SET_RAW_S2_N;
			this.btnImageQualityRS2.Location = new System.Drawing.Point(106, 285);
			this.btnImageQualityRS2.Name = "btnImageQualityRS2";
			this.btnImageQualityRS2.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRS2.TabIndex = 15;
			this.btnImageQualityRS2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRS2.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRS2.UseVisualStyleBackColor = true;
			this.btnImageQualityRS2.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRS2.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRS2.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRS2.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityS3
			//
			this.btnImageQualityS3.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS3.FlatAppearance.BorderSize = 0;
			this.btnImageQualityS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityS3.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS3.Image = (Image)null;
			this.btnImageQualityS3.ImageClicked = (Image)null;
			this.btnImageQualityS3.ImageDisabled = (Image)null;
			this.btnImageQualityS3.ImageFocused = CaptureResource.EU_IMG_SET_S3_C;
			this.btnImageQualityS3.ImageMask = (Image)null;
			this.btnImageQualityS3.ImageMouseOver = CaptureResource.EU_IMG_SET_S3_R;
			this.btnImageQualityS3.ImageNormal = CaptureResource.EU_IMG_SET_S3_N;
			this.btnImageQualityS3.Location = new System.Drawing.Point(8, 319);
			this.btnImageQualityS3.Name = "btnImageQualityS3";
			this.btnImageQualityS3.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityS3.TabIndex = 7;
			this.btnImageQualityS3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityS3.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityS3.UseVisualStyleBackColor = true;
			this.btnImageQualityS3.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityS3.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityS3.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityS3.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityRS3
			//
			this.btnImageQualityRS3.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS3.FlatAppearance.BorderSize = 0;
			this.btnImageQualityRS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityRS3.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityRS3.Image = (Image)null;
			this.btnImageQualityRS3.ImageClicked = (Image)null;
			this.btnImageQualityRS3.ImageDisabled = (Image)null;
			this.btnImageQualityRS3.ImageFocused = CaptureResource.EU_IMG_SET_RAW_S3_C;
			this.btnImageQualityRS3.ImageMask = (Image)null;
			this.btnImageQualityRS3.ImageMouseOver = CaptureResource.EU_IMG_SET_RAW_S3_R;
			this.btnImageQualityRS3.ImageNormal = CaptureResource.EU_IMG_SET_RAW_S3_N;
			this.btnImageQualityRS3.Location = new System.Drawing.Point(106, 319);
			this.btnImageQualityRS3.Name = "btnImageQualityRS3";
			this.btnImageQualityRS3.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityRS3.TabIndex = 16;
			this.btnImageQualityRS3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityRS3.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityRS3.UseVisualStyleBackColor = true;
			this.btnImageQualityRS3.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityRS3.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityRS3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityRS3.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityRS3.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//btnImageQualityS2
			//
			this.btnImageQualityS2.BackColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS2.FlatAppearance.BorderSize = 0;
			this.btnImageQualityS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnImageQualityS2.ForeColor = System.Drawing.Color.Transparent;
			this.btnImageQualityS2.Image = (Image)null;
			this.btnImageQualityS2.ImageClicked = (Image)null;
			this.btnImageQualityS2.ImageDisabled = (Image)null;
			this.btnImageQualityS2.ImageFocused = CaptureResource.EU_IMG_SET_S2_C;
			this.btnImageQualityS2.ImageMask = (Image)null;
			this.btnImageQualityS2.ImageMouseOver = CaptureResource.EU_IMG_SET_S2_R;
			this.btnImageQualityS2.ImageNormal = CaptureResource.EU_IMG_SET_S2_N;
			this.btnImageQualityS2.Location = new System.Drawing.Point(8, 285);
			this.btnImageQualityS2.Name = "btnImageQualityS2";
			this.btnImageQualityS2.Size = new System.Drawing.Size(96, 32);
			this.btnImageQualityS2.TabIndex = 6;
			this.btnImageQualityS2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImageQualityS2.TransparentColor = System.Drawing.Color.Empty;
			this.btnImageQualityS2.UseVisualStyleBackColor = true;
			this.btnImageQualityS2.MouseLeave += new System.EventHandler(this.btnImageQuality_MouseLeave);
			this.btnImageQualityS2.Leave += new System.EventHandler(this.btnImageQuality_Leave);
			this.btnImageQualityS2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnImageQuality_MouseDown);
			this.btnImageQualityS2.Enter += new System.EventHandler(this.btnImageQuality_Enter);
			this.btnImageQualityS2.MouseEnter += new System.EventHandler(this.btnImageQuality_MouseEnter);
			//
			//OLCSetImageQualityK287
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.ClientSize = new System.Drawing.Size(406, 358);
			this.Controls.Add(this.btnImageQualitySRS3);
			this.Controls.Add(this.btnImageQualityMRS3);
			this.Controls.Add(this.btnImageQualitySRS2);
			this.Controls.Add(this.btnImageQualityMRS2);
			this.Controls.Add(this.btnImageQualityRS2);
			this.Controls.Add(this.btnImageQualityS3);
			this.Controls.Add(this.btnImageQualityRS3);
			this.Controls.Add(this.btnImageQualityS2);
			this.Controls.Add(this.pictSize);
			this.Controls.Add(this.btnImageQualitySRS1N);
			this.Controls.Add(this.btnImageQualityMRS1N);
			this.Controls.Add(this.btnImageQualitySRS1F);
			this.Controls.Add(this.btnImageQualityMRS1F);
			this.Controls.Add(this.btnImageQualitySRMN);
			this.Controls.Add(this.btnImageQualitySRMF);
			this.Controls.Add(this.btnImageQualityMRMN);
			this.Controls.Add(this.btnImageQualitySRLN);
			this.Controls.Add(this.btnImageQualityMRMF);
			this.Controls.Add(this.btnImageQualityMRLN);
			this.Controls.Add(this.btnImageQualitySRAW);
			this.Controls.Add(this.btnImageQualityMRAW);
			this.Controls.Add(this.btnImageQualityRS1F);
			this.Controls.Add(this.btnImageQualityS1N);
			this.Controls.Add(this.btnImageQualityMN);
			this.Controls.Add(this.btnImageQualityRS1N);
			this.Controls.Add(this.btnImageQualityRLN);
			this.Controls.Add(this.btnImageQualitySRLF);
			this.Controls.Add(this.btnImageQualityRMN);
			this.Controls.Add(this.btnImageQualityMRLF);
			this.Controls.Add(this.btnImageQualityRMF);
			this.Controls.Add(this.btnImageQualityRLF);
			this.Controls.Add(this.btnImageQualityRAW);
			this.Controls.Add(this.btnImageQualityLN);
			this.Controls.Add(this.btnImageQualityS1F);
			this.Controls.Add(this.btnImageQualityMF);
			this.Controls.Add(this.btnImageQualityLF);
			this.DoubleBuffered = true;
			this.Name = "OLCSetImageQualityK287";
			this.Load += new System.EventHandler(this.OLCSetImageQuality_Load);
			((System.ComponentModel.ISupportInitialize)this.pictSize).EndInit();
			this.ResumeLayout(false);

		}
		
		
		#endregion
		
		/// <summary>
		/// The buttons array is grouped by prefix in the order none, R, MR, SR, and within each
		/// group runs in a fixed order that differs from the grid layout. Any code that indexes
		/// buttons by position depends on this order, not on screen position.
		/// </summary>
		public OLCSetImageQualityK287()
		{
			//
			//This call is required by the Windows Form Designer.
			//
			InitializeComponent();
			
			//
			//Add any initialization after the InitializeComponent() call
			//
			this.buttons = new BitmapButton[] {
				this.btnImageQualityLF,
				this.btnImageQualityMF,
				this.btnImageQualityS1F,
				this.btnImageQualityLN,
				this.btnImageQualityMN,
				this.btnImageQualityS1N,
				this.btnImageQualityS2,
				this.btnImageQualityS3,
				this.btnImageQualityRAW,
				this.btnImageQualityRLF,
				this.btnImageQualityRMF,
				this.btnImageQualityRS1F,
				this.btnImageQualityRS2,
				this.btnImageQualityRS3,
				this.btnImageQualityRLN,
				this.btnImageQualityRMN,
				this.btnImageQualityRS1N,
				this.btnImageQualityMRAW,
				this.btnImageQualityMRLF,
				this.btnImageQualityMRMF,
				this.btnImageQualityMRS1F,
				this.btnImageQualityMRS2,
				this.btnImageQualityMRS3,
				this.btnImageQualityMRLN,
				this.btnImageQualityMRMN,
				this.btnImageQualityMRS1N,
				this.btnImageQualitySRAW,
				this.btnImageQualitySRLF,
				this.btnImageQualitySRMF,
				this.btnImageQualitySRS1F,
				this.btnImageQualitySRS2,
				this.btnImageQualitySRS3,
				this.btnImageQualitySRLN,
				this.btnImageQualitySRMN,
				this.btnImageQualitySRS1N
			};
			
			// Each Tag holds a boxed uint because of the u suffix. Code reading a Tag must unbox
			// it as uint: a direct (int) cast of the object throws InvalidCastException.
			this.btnImageQualityLF.Tag = 1249039u;
			this.btnImageQualityMF.Tag = 18026255u;
			this.btnImageQualityS1F.Tag = 118689551u;
			this.btnImageQualityLN.Tag = 1183503u;
			this.btnImageQualityMN.Tag = 17960719u;
			this.btnImageQualityS1N.Tag = 118624015u;
			this.btnImageQualityS2.Tag = 135466767u;
			this.btnImageQualityS3.Tag = 152243983u;
			
			this.btnImageQualityRAW.Tag = 6557455u;
			this.btnImageQualityRLF.Tag = 6553619u;
			this.btnImageQualityRMF.Tag = 6553875u;
			this.btnImageQualityRS1F.Tag = 6555411u;
			this.btnImageQualityRS2.Tag = 6555667u;
			this.btnImageQualityRS3.Tag = 6555923u;
			this.btnImageQualityRLN.Tag = 6553618u;
			this.btnImageQualityRMN.Tag = 6553874u;
			this.btnImageQualityRS1N.Tag = 6555410u;
			
			this.btnImageQualityMRAW.Tag = 23334671u;
			this.btnImageQualityMRLF.Tag = 23330835u;
			this.btnImageQualityMRMF.Tag = 23331091u;
			this.btnImageQualityMRS1F.Tag = 23332627u;
			this.btnImageQualityMRS2.Tag = 23332883u;
			this.btnImageQualityMRS3.Tag = 23333139u;
			this.btnImageQualityMRLN.Tag = 23330834u;
			this.btnImageQualityMRMN.Tag = 23331090u;
			this.btnImageQualityMRS1N.Tag = 23332626u;
			
			this.btnImageQualitySRAW.Tag = 40111887u;
			this.btnImageQualitySRLF.Tag = 40108051u;
			this.btnImageQualitySRMF.Tag = 40108307u;
			this.btnImageQualitySRS1F.Tag = 40109843u;
			this.btnImageQualitySRS2.Tag = 40110099u;
			this.btnImageQualitySRS3.Tag = 40110355u;
			this.btnImageQualitySRLN.Tag = 40108050u;
			this.btnImageQualitySRMN.Tag = 40108306u;
			this.btnImageQualitySRS1N.Tag = 40109842u;
			
		}
		
		/// <summary>
		/// Enabling the timer only after load returns means no tick handler can see the panel
		/// before load has finished.
		/// </summary>
		private void OLCSetImageQuality_Load(object sender, System.EventArgs e)
		{			
			this.load(sender, e);
			this.timer.Enabled = true;
		}
		
		private void pictSize_Paint(object sender, PaintEventArgs e)
		{
			this.sizePaint(sender, e);
		}
				
		private void btnImageQuality_MouseLeave(object sender, System.EventArgs e)
		{
			this.mouseLeave(sender, e);
		}
		
		private void btnImageQuality_MouseEnter(object sender, System.EventArgs e)
		{
			this.mouseEnter(sender, e);
		}
		
		private void btnImageQuality_Enter(object sender, System.EventArgs e)
		{
			this.gotFocus(sender, e);
		}
		
		private void btnImageQuality_Leave(object sender, System.EventArgs e)
		{
			this.lostFocus(sender, e);
		}
		
		/// <summary>
		/// Each of these handlers passes sender, the BitmapButton that raised the event, and the
		/// original event arguments unchanged to the inherited method.
		/// </summary>
		private void btnImageQuality_MouseDown(object sender, MouseEventArgs e)
		{
			this.mouseDown(sender, e);
		}
		
		
	}
}
