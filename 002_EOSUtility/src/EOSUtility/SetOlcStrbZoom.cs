/*
 * A small popup for stepping through a fixed set of numbered values (24, 28, 35, 50, 70, 80, 105)
 * plus an AUTO entry under key 8, using first/prev/next/last buttons, the mouse wheel or the arrow
 * keys. The constructor registers each key with an OLCWindow as a set of bitmaps at four slots,
 * and fills a map of caption strings. A PropertyList tracks the position among the keys given to
 * SetAvailableList. Every navigation path asks the PropertyList for the new key, hands it to the
 * OLCWindow, repaints, and then refreshes button states and the prev/next captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Text;

namespace EOSUtility
{
	public class SetOlcStrbZoom  : OLCSetBase
	{
		#region 初期化

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private IContainer components;

		private CustomControl.BitmapButton btnLast;
		private CustomControl.BitmapButton btnNext;
		private CustomControl.BitmapButton btnPrev;
		private CustomControl.BitmapButton btnFirst;
		private System.Windows.Forms.Panel panel1;
		private CustomControl.AntiAliasLabel labelNext;
		private CustomControl.AntiAliasLabel labelPrev;
		private CustomControl.AntiAliasLabel labelTitle;
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelNext = new CustomControl.AntiAliasLabel();
			this.labelTitle = new CustomControl.AntiAliasLabel();
			this.labelPrev = new CustomControl.AntiAliasLabel();
			this.btnFirst = new CustomControl.BitmapButton();
			this.btnPrev = new CustomControl.BitmapButton();
			this.btnNext = new CustomControl.BitmapButton();
			this.btnLast = new CustomControl.BitmapButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = StroboResource.EU_SET_FLASH_COUNT_N;
			this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel1.Controls.Add(this.labelNext);
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.labelPrev);
			this.panel1.Location = new System.Drawing.Point(7, 7);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(160, 54);
			this.panel1.TabIndex = 9;
			// 
			// labelNext
			// 
			this.labelNext.AutoSize = true;
			this.labelNext.BackColor = System.Drawing.Color.Transparent;
			this.labelNext.ForeColor = System.Drawing.Color.FromArgb(34,34,34);
			this.labelNext.Location = new System.Drawing.Point(112, 24);
			this.labelNext.Name = "labelNext";
			this.labelNext.Size = new System.Drawing.Size(33, 18);
			this.labelNext.TabIndex = 10;
			this.labelNext.Text = "Next";
			this.labelNext.UseCompatibleTextRendering = true;
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
			this.labelTitle.Location = new System.Drawing.Point(32, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(33, 18);
			this.labelTitle.TabIndex = 9;
			this.labelTitle.Text = "Prev";
			this.labelTitle.UseCompatibleTextRendering = true;
			// 
			// labelPrev
			// 
			this.labelPrev.AutoSize = true;
			this.labelPrev.BackColor = System.Drawing.Color.Transparent;
			this.labelPrev.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
			this.labelPrev.Location = new System.Drawing.Point(12, 24);
			this.labelPrev.Name = "labelPrev";
			this.labelPrev.Size = new System.Drawing.Size(33, 18);
			this.labelPrev.TabIndex = 9;
			this.labelPrev.Text = "Prev";
			this.labelPrev.UseCompatibleTextRendering = true;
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
			this.btnFirst.Location = new System.Drawing.Point(8, 65);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(16, 32);
			this.btnFirst.TabIndex = 3;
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
			this.btnPrev.Location = new System.Drawing.Point(28, 65);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(16, 32);
			this.btnPrev.TabIndex = 4;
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
			this.btnNext.Location = new System.Drawing.Point(129, 65);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(16, 32);
			this.btnNext.TabIndex = 1;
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
			this.btnLast.Location = new System.Drawing.Point(149, 65);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(16, 32);
			this.btnLast.TabIndex = 2;
			this.btnLast.TabStop = false;
			this.btnLast.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnLast.TransparentColor = System.Drawing.Color.Empty;
			this.btnLast.UseVisualStyleBackColor = true;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// SetOlcStrbZoom
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.ClientSize = new System.Drawing.Size(172, 106);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnLast);
			this.DoubleBuffered = true;
			this.Name = "SetOlcStrbZoom";
			this.Load += new System.EventHandler(this.SetOlcStrbZoom_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}
		/// <summary>
		/// 現在の値
		/// </summary>
		public int CurrentValue
		{
			get
			{
				return this.olc.CurrentValue;
			}
			// The value is only stored here; Load copies it into both olc and propertyList, while
			// the getter reads back from olc.
			set
			{
				this.currentValue = value;
			}
		}
		/// <summary>
		/// Top-left of the first image slot. Load moves the form up and left by this amount so that
		/// the first slot lands at the form's requested location.
		/// </summary>
		private readonly Point offset = new Point(46,65);

		#region メンバ変数
		OLCWindow<int> olc;
		PropertyList<int> propertyList;
		Dictionary<int, string> labels;
		string title = string.Empty;
		int currentValue;
		#endregion

		#region コンストラクタ
		public SetOlcStrbZoom()
		{
			InitializeComponent();
			propertyList = new PropertyList<int>();
			olc = new OLCWindow<int>();
			olc.Resource = new System.Resources.ResourceManager(
			   "EOSUtility.StroboResource",
			   this.GetType().Assembly);

			labels = new Dictionary<int, string>();

			// Keys are the item ids that olc and propertyList use; values are the numbers shown
			// for them.
			Dictionary<int, int> defaultValues = new Dictionary<int, int>() {
				{ 1, 24 },
				{ 2, 28 },
				{ 3, 35 },
				{ 4, 50 },
				{ 5, 70 },
				{ 6, 80 },
				{ 7, 105 }
			};

			// Four slot positions at x offsets 0, 20, 36 and 52. The first number in each
			// KeyValuePair passed to olc.add picks one of these slots.
			olc.addChildLocation(new Point(offset.X, offset.Y));
			olc.addChildLocation(new Point(20+offset.X, offset.Y));
			olc.addChildLocation(new Point(36 + offset.X, offset.Y));
			olc.addChildLocation(new Point(52 + offset.X, offset.Y));

			Dictionary<int, int>.KeyCollection keys = defaultValues.Keys;
			int Ones = 0, Tens = 0, Hundreds = 0, Number;
			foreach (int i in keys)
			{
				Number = defaultValues[i];
				// This split only covers 0 to 199, because the hundreds image is either blank or
				// "1". For example, 105 gives 1, 0, 5 and 35 gives 0, 3, 5.
				Hundreds = Number / 100;
				Tens = (Number % 100) / 10;
				Ones = Number % 10;

				string imgName000_1 = ((Hundreds == 0) ? "EU_SET_STROBO_NUMBER_000" :
				   "EU_SET_STROBO_NUMBER_1");
				string imgName00_10 = "EU_SET_STROBO_NUMBER_" + Tens.ToString();
				// The tens digit is blanked only when the hundreds digit is also zero, so 105
				// keeps its middle "0" while a value below 10 would show a single digit.
				if ((Hundreds == 0) && (Tens == 0))
				{
					imgName00_10 = "EU_SET_STROBO_NUMBER_000";
				}
				string imgName0_100 = "EU_SET_STROBO_NUMBER_" + Ones.ToString();

				ResourceManager resource = olc.Resource;
				Bitmap HundredBit = (Bitmap)resource.GetObject(imgName0_100 + "_C");
				Bitmap TensBit = (Bitmap)resource.GetObject(imgName00_10 + "_C");
				Bitmap OnesBit = (Bitmap)resource.GetObject(imgName000_1 + "_C");

				// Whatever the variable names, slot 1 receives the hundreds image, slot 2 the tens
				// image and slot 3 the ones image. So 35 is drawn as blank, "3", "5" after the
				// icon in slot 0.
				olc.add(this, OLCItem.ItemStatus.UnSelecetable, i, 
					new KeyValuePair<int, Image>(0, StroboResource.EU_SET_FLASH_ZOOM_C),
					new KeyValuePair<int, Image>(1, OnesBit),
					new KeyValuePair<int, Image>(2, TensBit),
					new KeyValuePair<int, Image>(3, HundredBit)
				);

				labels.Add(i, Number.ToString());
			}

			int AUTO = 8;
			// AUTO has only the icon in slot 0 and no digit images.
			olc.add(this, OLCItem.ItemStatus.UnSelecetable, AUTO, new KeyValuePair<int, System.Drawing.Image>(0, StroboResource.EU_SET_FLASH_ZOOM_AUTO_C));

			labels.Add(AUTO, "AUTO");

			// タイトル
			this.labelTitle.Text = StringTable.STR_FLASH_ZOOM;
			this.labelTitle.Font = new Font(Control.DefaultFont.FontFamily,11);
			Graphics g = this.CreateGraphics();
			// The title is measured at 11 pt and centred in panel1. For example, a width of 60
			// gives x = (160 - 60) / 2 = 50.
			SizeF titleSize = g.MeasureString(this.labelTitle.Text, this.labelTitle.Font);

			this.labelTitle.Location = new Point((this.panel1.Width - (int)titleSize.Width)/2, this.labelTitle.Location.Y);
			this.labelTitle.Size = new Size((int)titleSize.Width, (int)titleSize.Height);
		}
		#endregion

		#region コンポーネントオーバーライド
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// olc is only assigned after InitializeComponent has run, so painting checks for null
			// first.
			if (olc != null)
			{
				olc.OnPaint(this, e);
			}
		}
		#endregion

		/// <summary>
		/// Sets the keys that navigation may visit. The button states and captions first reflect
		/// this list when Load calls updateButton.
		/// </summary>
		public void SetAvailableList(List<int> desc)
		{
			propertyList.AvailableList = desc;
		}

		#region イベント

		private void SetOlcStrbZoom_Load(object sender, EventArgs e)
		{
			this.Location = new Point(this.Location.X - this.offset.X,  this.Location.Y-this.offset.Y);
			if (this.IsContainsMousePoint)
			{
				// The timer and IsContainsMousePoint belong to the base class; here the timer is
				// only started when the pointer is already over the form.
				this.timer.Enabled = true;
			}
			this.olc.CurrentValue = this.currentValue;
			this.propertyList.CurrentValue = this.currentValue;
			updateButton();
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			int value = propertyList.prev();
			olc.CurrentValue = value;
			// olc draws itself in OnPaint, so the form must be invalidated for the new value to
			// appear.
			Invalidate();
			updateButton();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			int	value = propertyList.next();
			olc.CurrentValue = value;
			Invalidate();
			updateButton();
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			int value = propertyList.first();
			olc.CurrentValue = value;
			Invalidate();
			updateButton();
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			int value = propertyList.last();
			olc.CurrentValue = value;
			Invalidate();
			updateButton();
		}

		private void updateButton()
		{
			this.btnPrev.Enabled = propertyList.canPrev();
			this.btnNext.Enabled = propertyList.canNext();
			this.btnFirst.Enabled = propertyList.canFirst();
			this.btnLast.Enabled = propertyList.canLast();

			// A caption is cleared when there is no neighbouring key, or when that key has no
			// entry in labels.
			if (propertyList.canNext() && labels.ContainsKey(propertyList.NextValue))
			{
				this.labelNext.Text = this.labels[propertyList.NextValue];
			}
			else
			{
				this.labelNext.Text = string.Empty;
			}

			if (propertyList.canPrev()  && labels.ContainsKey(propertyList.PrevValue) )
			{
				this.labelPrev.Text = this.labels[propertyList.PrevValue];
			}
			else
			{
				this.labelPrev.Text = string.Empty;
			}
			this.Focus();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			bool isForm = true;
			foreach (Control c in this.Controls)
			{
				// e holds client coordinates, which is the same space as child Bounds. Clicks on
				// panel1 or on a button therefore keep the form open, and only clicks on the bare
				// background close it.
				if (c.Bounds.Contains(new Point(e.X, e.Y)))
				{
					isForm = false;
				}
			}
			if (isForm)
			{
				this.Close();
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// A positive delta moves to the next key; a zero or negative delta moves to the
			// previous one.
			if (e.Delta > 0)
			{
				if (propertyList.canNext())
				{
					this.btnNext_Click(this, EventArgs.Empty);
				}
			}
			else
			{
				if (propertyList.canPrev())
				{
					this.btnPrev_Click(this, EventArgs.Empty);
				}
			}
		}
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Masking with KeyCode ignores modifier keys. Left and Right are always consumed, even
			// at the ends of the list, whereas Down (first) and Up (last) still go on to the base
			// handler.
			if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				if (this.propertyList.canPrev())
				{
					this.btnPrev_Click(this, EventArgs.Empty);
				}
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Right)
			{
				if (this.propertyList.canNext())
				{
					this.btnNext_Click(this, EventArgs.Empty);
				}
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Down)
			{
				if (this.propertyList.canFirst())
				{
					this.btnFirst_Click(this, EventArgs.Empty);
				}
			}
			else if ((keyData & Keys.KeyCode) == Keys.Up)
			{
				if (this.propertyList.canLast())
				{
					this.btnLast_Click(this, EventArgs.Empty);
				}
			}
			return base.ProcessDialogKey(keyData);
		}
		#endregion

	}
}
