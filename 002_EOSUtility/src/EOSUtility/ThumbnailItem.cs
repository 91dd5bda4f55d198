/*
 * A thumbnail cell control that shows a picture, a check box and a name label, and paints its own
 * background card, file badges, rating stars, duration text and focus frame. Clicks on the item or
 * any child, the view's OnClicked and Enter or Space all go through ThumbnailItem_Click, which
 * raises ThumbnailItemUpdate with a Select update and repaints the parent. Selected, ItemFocused
 * and IconFlag only store values that OnPaint reads, so callers must invalidate after changing
 * them. Painting and the click path both use Parent, so the item must sit in a container before it
 * is shown or clicked.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// One thumbnail of the download window: image, file label, movie duration, rating, badges,
	/// check box, selection and focus.
	/// </summary>
	public partial class ThumbnailItem : UserControl,IThumbnailItem
	{
		private const int WM_KEYDOWN = 0x0100;

		/// <summary>
		/// Backing delegate for ThumbnailItemUpdate; it is raised only from ThumbnailItem_Click.
		/// </summary>
		private ThumbnailItemUpdateEventHandler ct = null;
		public event ThumbnailItemUpdateEventHandler ThumbnailItemUpdate {
			add {
				ct += value;
			}
			remove {
				ct -= value;
			}
		}
		/// <summary>
		/// Values combine as bits: RAW | PROTECTED is 5 and draws both the RAW and the protect
		/// badge, while NON draws none.
		/// </summary>
		[Flags]
		public enum IconType : int {
			NON = 0,
			RAW = 1,
			RAW_JPEG = 2,
			PROTECTED = 4,
			MOVE = 8,
			AEB = 16,
			DOWNLOADED = 32,
			WAV = 64,
			sRAW = 128,
			mRAW = 256
		}

		private bool selected;
		private bool itemFocused;
		private IconType iconType;
		private string labelDuration;
		private int rating;

		public ThumbnailItem()
		{
			InitializeComponent();
			// Every child created by InitializeComponent reports its clicks here, and the sender
			// stays the child, so handlers can tell where the click landed.
			foreach( Control con in Controls ) {
				con.Click += new EventHandler( ThumbnailItem_Click );
			}
			this.iconType = IconType.NON;

			// Focus changes on the check box repaint the parent and its children so the focus
			// frame follows.
			this.checkBox1.GotFocus += new EventHandler( gotFocus );
			this.checkBox1.LostFocus += new EventHandler( lostFocus );

			// ダブルバッファにする
			SetStyle( ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint , true );
			Visible = true;
		}

		public Image Image {
			get {
				return pictureBox1.Image;
			}
			set {
				pictureBox1.Image = value;
			}
		}
		public Control ToolTipArea {
			get {
				return this.pictureBox1;
			}
		}
		public string FileIndex {
			get {
				return this.checkBox1.Text;
			}
			set {
				this.checkBox1.Text = value;
			}
		}
		/// <summary>
		/// 動画の長さ（空なら表示しない）
		/// </summary>
		public string LabelDuration {
			get {
				return this.labelDuration;
			}
			set {
				this.labelDuration = value;
				Invalidate();
			}
		}
		/// <summary>
		/// レーティング（0 は表示しない）
		/// </summary>
		public int Rating {
			get {
				return this.rating;
			}
			set {
				this.rating = value;
				Invalidate();
			}
		}
		public string LabelName {
			get {
				return this.label1.Text;
			}
			set {
				this.label1.Text = value;
			}
		}
		public bool Check {
			get {
				return this.checkBox1.Checked;
			}
			set {
				this.checkBox1.Checked = value;
			}
		}
		public IconType IconFlag {
			get {
				return this.iconType;
			}
			set {
				this.iconType = value;
			}
		}
		public bool Selected {
			get {
				return this.selected;
			}
			set {
				this.selected = value;
			}
		}
		public bool ItemFocused {
			get {
				return this.itemFocused;
			}
			set {
				this.itemFocused = value;
			}
		}
		/// <summary>
		/// The index is kept in the check box's TabIndex rather than in a field.
		/// </summary>
		public int Index {
			get {
				return checkBox1.TabIndex;
			}
			set {
				checkBox1.TabIndex = value;
			}
		}

		/// <summary>
		/// Searches only direct children by Name and returns null when none matches.
		/// </summary>
		public Control GetControl( string name ) {
			foreach( Control con in Controls ) {
				if( con.Name == name ) {
					return con;
				}
			}
			return null;
		}

		private void label1_Click( object sender , EventArgs e ) {

		}

		/// <summary>
		/// With size 160 the picture is 160x160 and the item 200x200; with the designer's picture
		/// top of 13 the check box goes to (5, 175), and the label sits 5 px right of it, as wide
		/// as the picture and as tall as the check box.
		/// </summary>
		public void SetImageSize(int size) {
			this.pictureBox1.Size = new Size(size, size);
			this.Size = new Size(size+40, size+40);
			this.checkBox1.Location = new Point(5, this.pictureBox1.Location.Y+this.pictureBox1.Size.Height+2);
			this.label1.Location = new Point(this.checkBox1.Location.X+this.checkBox1.Size.Width+5, this.checkBox1.Location.Y);
			this.label1.Size = new Size(this.pictureBox1.Size.Width, this.checkBox1.Size.Height);
		}
		private void ThumbnailItem_Click( object sender , EventArgs e ) {
			// With no subscriber nothing happens, not even Select or the parent repaint.
			if( ct != null ) {
				// Only a click on the picture takes focus for the item.
				if( sender == pictureBox1 ) {
					this.Select();
				}

				ThumbnailItemUpdateArgs arg = new ThumbnailItemUpdateArgs(0, ThumbnailItemUpdateArgs.UpdateType.Select, sender);
				ct(this, arg);
				this.Parent.Invalidate(true);
			}
		}

		/// <summary>
		/// Called by the view for a click at a point of this item; a click on the check box toggles
		/// it, and the click is then reported as one on the control under the point.
		/// </summary>
		public void OnClicked(MouseEventArgs e) {
			// Hit is null over empty space, and the item itself is then reported as the sender.
			Control hit = GetChildAtPoint(e.Location);
			if (hit == checkBox1) {
				checkBox1.Checked = !checkBox1.Checked;
			}
			ThumbnailItem_Click(hit ?? this, e);
		}

		private void ThumbnailItem_Paint( object sender , PaintEventArgs e ) {
		}

		protected override void OnPaint(PaintEventArgs pe) {
			base.OnPaint(pe);
			Rectangle rect;
			// The card is inset 3 px and shrunk 10 px to leave room for the shadow; rect is reused
			// later for the focus frame.
			using( Brush br = new SolidBrush( selected ? Color.FromArgb( 190 , 210 , 235 ) : Color.FromArgb( 221  , 221 , 221 ) ) ) {
				rect = new Rectangle(3, 3, Width -10, Height -10);
				pe.Graphics.FillRectangle( br , rect );
				ThumbnailItemHelper.DrawShadow(pe, rect);
			}

			if (pictureBox1.Image != null) {
				// Landscape images lay badges out to the right, portrait or square ones downward,
				// in 16 px steps: slots start at 4, 20, 36 and 52.
				bool isWidth = (pictureBox1.Image.Width > pictureBox1.Image.Height);
				if ((iconType & IconType.DOWNLOADED) != 0) {
					// The downloaded badge is fixed at the top right, 20 px in from the edge.
					pe.Graphics.DrawImage(imageList1.Images["DOWNLOAD.bmp"], new Point(this.Size.Width-20, 4));
				}
				int x = 4, y = 4;
				// RAW, RAW+JPEG and movie share the first slot at (4,4).
				// sRAW and mRAW are sizes of RAW and show its badge.
				if ((iconType & (IconType.RAW | IconType.sRAW | IconType.mRAW)) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["RAW.bmp"], new Point(x, y));
				}
				if ((iconType & IconType.RAW_JPEG) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["RAWJPEG.bmp"], new Point(x, y));
				}
				if ((iconType & IconType.MOVE) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["MOVIE.bmp"], new Point(x, y));
				}
				// Each slot is advanced even when its badge is absent, so every badge type keeps a
				// fixed position.
				if( isWidth ) {
					x += 16;
				} else {
					y += 16;
				}
				if ((iconType & IconType.PROTECTED) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["PROTECT.bmp"], new Point(x, y));
				}
				if( isWidth ) {
					x += 16;
				} else {
					y += 16;
				}
				if ((iconType & IconType.AEB) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["AEB.bmp"], new Point(x, y));
				}
				if( isWidth ) {
					x += 16;
				} else {
					y += 16;
				}
				if ((iconType & IconType.WAV) != 0) {
					pe.Graphics.DrawImage(imageList1.Images["WAV.bmp"], new Point(x, y));
				}
			}
			// The rating and the movie duration are written along the bottom of the picture.
			Rectangle bottom = new Rectangle(pictureBox1.Left, pictureBox1.Bottom - Font.Height, pictureBox1.Width, Font.Height);
			if (rating > 0) {
				// A rating of 3 draws three stars; zero or below draws nothing.
				TextRenderer.DrawText(pe.Graphics, new string('\u2605', rating), Font, bottom, Color.FromArgb(80, 125, 185), TextFormatFlags.Left);
			}
			if (!string.IsNullOrEmpty(labelDuration)) {
				TextRenderer.DrawText(pe.Graphics, labelDuration, Font, bottom, ForeColor, TextFormatFlags.Right);
			}
			// The frame needs both the parent container focused and this item marked as focused.
			if( this.Parent.Focused && ItemFocused ) {
				using( Pen pen = new Pen( Color.FromArgb( 80 , 125 , 185 ) ,2.0f) ) {
					pe.Graphics.DrawRectangle( pen , rect );
				}
			}
		}

		protected void gotFocus(object sender, EventArgs e)
		{
			this.Parent.Invalidate(true);
		}

		protected void lostFocus(object sender, EventArgs e)
		{
			this.Parent.Invalidate(true);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down messages are handled; Enter or Space toggles the check box, repaints,
			// reports a check-box click, and returns true so the key goes no further.
			if(msg.Msg == WM_KEYDOWN)
			{
				Keys keyCode = (keyData & Keys.KeyCode);
				switch (keyCode)
				{
					case Keys.Enter:
					case Keys.Space:
						checkBox1.Checked = !checkBox1.Checked;
						this.Invalidate(true);
						ThumbnailItem_Click(checkBox1, new EventArgs());
						return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
