using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility {
	/// <summary>
	/// ・PSMonoDescPicker<br></br>
	/// ・ヒストグラムのピッカー
	/// </summary>
	public class PSMonoDescPicker : UserControl {

		#region == フィールド変数宣言 ==
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// ・項目を選択するコンボボックス
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;

		/// <summary>
		/// ・値変更イベントハンドラ<br></br>
		/// ・Event handler for value changed events
		/// </summary>
		private EventHandler dj;

		/// <summary>
		/// ・プレピュー(差分の表示)用イベントハンドラ<br></br>
		/// ・Event handler for mouse over events
		/// </summary>
		private EventHandler dk;

		/// <summary>
		/// ・フォーカス変更のイベントハンドラ<br></br>
		/// ・Event handler for focus events
		/// </summary>
		private EventHandler dl;

		/// <summary>
		/// ・フォーカス中かどうかを表すプロパティ<br></br>
		/// ・Property that represents if the object has focus.
		/// </summary>
		private bool drawFocus;

		/// <summary>
		/// ・タイトル画像
		/// </summary>
		private Bitmap titleImage;

		/// <summary>
		/// ・pointFのビットマップ画像<br></br>
		/// ・pointFの（点やピークに対して）上に書き込む<br></br>
		/// ・Bitmap image of status of pickerF.<br></br>
		/// ・The image drawn on (higher than) point or peak of graph.
		/// </summary>
		private Bitmap pointF;

		/// <summary>
		/// ・pointRのビットマップ画像<br></br>
		/// ・pointRの（点やピークに対して）上に書き込む<br></br>
		/// ・Bitmap image of status of pickerR.<br></br>
		/// ・The image drawn on (higher than) point or peak of graph.
		/// </summary>
		private Bitmap pointR;

		/// <summary>
		/// ・値変更が確定される方のpicker<br></br>
		/// ・Picker that its value decided to be changed by.
		/// </summary>
		private uint valueN;

		/// <summary>
		/// ・軸のズームレベルを保持する<br></br>
		/// ・SAVES: zoom level of 'F'
		/// </summary>
		private uint valueF;

		/// <summary>
		/// ・軸のズームレベルを保持する<br></br>
		/// ・SAVES: zoom level of 'R'
		/// </summary>
		private uint valueR;

		/// <summary>
		/// Keeps the text
		/// </summary>
		private String text;

		/// <summary>
		/// Flags that when it is set, the object is in MouseOver state.
		/// </summary>
		private bool drawMouseOver;

		/// <summary>
		/// MouseOverイベントを制御します
		/// </summary>
		Boolean IsTabOnEvent;

		/// <summary>
		/// ・フォーカス取得前の背景色
		/// </summary>
		private Color oldColor = Color.Empty;

		/// <summary>
		/// ・インデックスの更新のみで値変更イベントを発生させない
		/// </summary>
		private bool IsUpdateIndexOnly = true;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// 使用中のリソースに後片付けをします。
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.IntegralHeight = false;
			this.comboBox1.Location = new System.Drawing.Point(44, 1);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(163, 20);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
			this.comboBox1.Enter += new System.EventHandler(this.comboBox1_Enter);
			this.comboBox1.MouseEnter += new System.EventHandler(this.comboBox1_MouseEnter);
			this.comboBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.comboBox1_MouseMove);
			this.comboBox1.MouseLeave += new System.EventHandler(this.comboBox1_MouseLeave);
			this.comboBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyUp);
			this.comboBox1.DropDown += new System.EventHandler(this.comboBox1_DropDown);
			// 
			// PSMonoDescPicker
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.comboBox1);
			this.DoubleBuffered = true;
			this.Name = "PSMonoDescPicker";
			this.Size = new System.Drawing.Size(230, 21);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// ・グラフのピッカー値（REFの差分時のA,B軸の微速度を表示する）フォーカスと非フォーカスの色変更イベントの登録<br></br>
		/// ・Registration of FocusChange
		/// </summary>
		public event EventHandler FocusChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				dl += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				dl -= value;
			}
		}

		/// <summary>
		/// ・値が変更された時に呼び出されるイベントハンドラ
		/// ・イベントの内容はコントロールの初期設定で設定済み
		/// </summary>
		public event EventHandler ValueChanged {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.dj += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.dj -= value;
			}
		}

		/// <summary>
		/// ・プレビュー(差分の表示)用イベントハンドラ
		/// ・イベントの内容はコントロールの初期設定で設定済み
		/// </summary>
		public event EventHandler ValuePreview {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.dk += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.dk -= value;
			}
		}
		
		/// <summary>
		/// ・マウスオーバーの時のみに色を変えるかどうか
		/// </summary>
		public bool IsMouseOver {
			get {
				return this.drawMouseOver;
			}
		}

		#region ・コンストラクタ
		/// <summary>
		/// ・グラフのピッカー値（REFの差分時のA,B軸の微速度を表示する）のコンストラの粋用
		/// </summary>
		public PSMonoDescPicker() {
			InitializeComponent();
			this.comboBoxSetting();
		}
		#endregion

		/// <summary>
		/// This joins this control's Text and the selected item's text with a comma, e.g.
		/// "Title,Item".
		/// </summary>
		public  override String ToString() {
			return Text + "," + comboBox1.Text;
		}

		/// <summary>
		/// タイトル画像
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("タイトルの画像を設定します"),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public Bitmap TitleImage {
			get {
				return titleImage;
			}
			set {
				titleImage = value;
			}
		}

		/// <summary>
		/// ・コンボボックスの項目を追加する
		/// </summary>
		public void AddRange(Object[] items) {
			comboBox1.Items.AddRange(items);
		}

		#region != プロパティ宣言 =
		/// <summary>
		/// ・コンポーネントマウスオーバー用のビットマップ画像
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("マウスオーバーのポイントの画像を設定します"),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public Bitmap PointMouseOver {
			get {
				return pointR;
			}
			set {
				pointR = value;
			}
		}

		/// <summary>
		/// ・コンポーネントクリック用のビットマップ画像
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("クリックされたときのポイントの画像を設定します"),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public Bitmap PointClick {
			get {
				return pointF;
			}
			set {
				pointF = value;
			}
		}
		
		/// <summary>
		/// ・値（現在のピッカーの値）
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("値を設定します"),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public uint Value {
			get {
				return this.valueN;
			}
			set {
				// An index outside the item list makes SelectedIndex throw. The empty catch
				// swallows it, so valueN keeps its old value. With no items, valueN is set without
				// touching the combo box.
				try {
					// 項目があれば
					if (comboBox1.Items.Count != 0) {
						if ((this.comboBox1.SelectedIndex != (int)value) || (this.comboBox1.SelectedIndex == -1)) {
							// 無限再帰防止
							IsUpdateIndexOnly = true;
							this.comboBox1.SelectedIndex = (int)value;
						}
					}
					// valueN is updated only after the index is assigned, so the selection handler
					// still compares against the old value.
					this.valueN = value;
				}
				catch {
					;
				}
			}
		}

		/// <summary>
		/// RESETボタンが押された時に戻るデフォルトの値
		/// </summary>
		public uint DefaultValue {
			get {
				return 0;
			}
		}

		/// <summary>
		/// テキスト
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("テキスト"),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public override String Text {
			get {
				return this.text;
			}
			set {
				this.text = value;
			}
		}
		
		/// <summary>
		/// ・クリックされた時の値
		/// </summary>
		[
		Browsable(false)
		]
		public uint ClickedValue {
			get {
				// 0x7fffffff is the marker the arrow-key handling leaves in valueF; while it is
				// there, the committed value is reported instead.
				if (this.valueF == 0x7fffffff) {
					return this.valueN;
				} else {
					return this.valueF;
				}
			}
		}
		#endregion

		/// <summary>
		/// ・初期設定
		/// </summary>
		private void comboBoxSetting() {
			// With OwnerDrawFixed, comboBox1_DrawItem paints every item. ItemHeight 15 is the row
			// height that the text is centred in.
			this.comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBox1.ItemHeight = 15;
			// DrawItemイベントに登録
			this.comboBox1.DrawItem += comboBox1_DrawItem;
		}

		/// <summary>
		/// ・コントロールの追加修正
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_DrawItem(System.Object sender, DrawItemEventArgs e) {
			e.DrawBackground();
			ComboBox cbx = (ComboBox)sender;
			// e.Index is -1 when nothing is selected, so the combo box's own Text is drawn
			// instead.
			string itemText = (e.Index > -1) ? cbx.Items[e.Index].ToString() : cbx.Text;
			Brush b = new SolidBrush(e.ForeColor);
			// 文字列の中心位置を見つける（下だけ)で十分です。
			// We need to find the center of the text only for the height.
			float h = (e.Bounds.Height - e.Graphics.MeasureString(itemText, cbx.Font).Height) / 2;
			// 中心に文字列を描画します。
			// Draw the text in the center
			e.Graphics.DrawString(itemText,
				cbx.Font, b,
				e.Bounds.X, e.Bounds.Y + h);
			// bの破棄を忘れないようにしてください
			// b should be deallocated.
			b.Dispose();
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// ・コンポーネントの描写を行う
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint(PaintEventArgs pe) {
			base.OnPaint(pe);
			if (this.drawMouseOver || this.drawFocus) {
				using (Pen p = new Pen(Color.FromArgb(218, 38, 39), 2.0F)) {
					Rectangle r = this.ClientRectangle;
					// This shrinks the width by 3 px on each side and leaves the height unchanged;
					// a 230 px wide client becomes 224 px wide, starting at x = 3.
					r.Inflate(-3, 0);
					pe.Graphics.DrawRectangle(p, r);
				}
			}
			//***************************************
			//
			//	タイトル画像
			//
			//***************************************
			if (this.titleImage != null) {
				// The assigned bitmap itself is changed on every paint; its magenta pixels become
				// transparent.
				titleImage.MakeTransparent(Color.Magenta);
				pe.Graphics.DrawImage(titleImage, new Point(7, 2));
			}
		}
		
		/// <summary>
		/// ・　マウスのポインターが、このコントロールに入った場合に発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			this.drawMouseOver = true;
		}

		/// <summary>
		/// ・マウスのポインターが、表示領域の境界内から外に移動した場合に発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			this.drawMouseOver = false;
			// Both values are cleared before ValuePreview is raised, so listeners see no hover or
			// click value.
			this.valueR = 0;
			this.valueF = 0;
			if (this.dk != null) {
				this.dk(this, EventArgs.Empty);
			}
			// 描画を指示する
			Invalidate();
		}
		
		/// <summary>
		/// ・マウスボタンが押された場合に発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if (this.valueR != 0) {
				this.valueF = this.valueR;
			}
			// コントロールにフォーカスが移動した
			OnGotFocus(EventArgs.Empty);
		}

		/// <summary>
		/// ・マウスボタンが離された場合に発生する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			this.valueF = 0;
		}
		
		/// <summary>
		/// マウスカーソルが移動した際のイベントを取得するイベント
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (this.dk != null) {
				this.dk.Invoke(this, EventArgs.Empty);
			}
			// 描画を指示
			Invalidate();
		}

		/// <summary>
		/// ・ピッカーのハイライトイベント
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			// フォーカスイベントをはじく
			if (!this.drawFocus) {
				this.drawFocus = true;

				// 元の背景色を保存
				oldColor = this.BackColor;

				this.BackColor = Color.Black;
				dl(this, EventArgs.Empty);

				// 描画を指示する
				Invalidate();
			}
		}

		/// <summary>
		/// ・ピッカーのハイライト解除
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			this.drawFocus = false;
			// Color.Empty means no colour is saved, so the restore happens once per highlight.
			if (oldColor != Color.Empty) {
				this.BackColor = oldColor;
				oldColor = Color.Empty;
			}
			this.Invalidate();
		}

		/// <summary>
		/// ・キー呼び出し
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e) {
		}
		
		/// <summary>
		/// ・キーボード操作用
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessDialogKey(Keys keyData) {
			// Left and Right step the value by one, limited to 0..4, and raise ValueChanged
			// directly without touching the combo box. They step only when ValueChanged has a
			// subscriber. Returning true keeps these keys from moving focus.
			if ((keyData & Keys.KeyCode) == Keys.Left) {
				if (this.dj != null && this.valueN >= 1) {
					this.valueN = this.valueF = this.valueN - 1;
					this.dj(this, EventArgs.Empty);
				}
				this.valueF = 0x7fffffff;
				return true;
			} else if ((keyData & Keys.KeyCode) == Keys.Right) {
				// The upper limit 4 is fixed here, whatever the number of items. Example: valueN 4
				// plus Right changes nothing.
				if (this.dj != null && this.valueN + 1 <= 4) {
					this.valueN = this.valueF = this.valueN + 1;
					this.dj(this, EventArgs.Empty);
				}
				this.valueF = 0x7fffffff;
				return true;
			} else if ((keyData & Keys.KeyCode) == Keys.Tab) {
				// comboBox1_MouseLeave reads and clears this flag, so one mouse leave after Tab is
				// ignored.
				this.IsTabOnEvent = true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// ・コンボボックスの選択が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.dj != null && this.comboBox1.SelectedIndex != this.valueN) {
				this.valueF = (uint)this.comboBox1.SelectedIndex;
				// インデックスの更新のみの場合はイベントを発生させない
				if (IsUpdateIndexOnly) {
					IsUpdateIndexOnly = false;
					return;
				}
				this.dj(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// ・キー操作で選択された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_KeyUp(object sender, KeyEventArgs e) {
			// Keyboard use clears the flag, so the selection change it causes raises ValueChanged.
			IsUpdateIndexOnly = false;
		}

		/// <summary>
		/// ・ドロップダウンが開かれた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_DropDown(object sender, EventArgs e) {
			// Opening the list clears the flag, so a choice made from it raises ValueChanged.
			IsUpdateIndexOnly = false;
		}

		/// <summary>
		/// The combo box covers most of the control, so its mouse and focus events are forwarded to
		/// the control's own overrides to drive the hover and focus drawing.
		/// </summary>
		private void comboBox1_MouseEnter(object sender, EventArgs e) {
			OnMouseEnter(EventArgs.Empty);
		}

		private void comboBox1_MouseLeave(object sender, EventArgs e) {
			// Tabキーでの移動時はマウスリーブを無視する
			if (!this.IsTabOnEvent) {
				OnMouseLeave(EventArgs.Empty);
			}
			this.IsTabOnEvent = false;
		}

		private void comboBox1_MouseMove(object sender, MouseEventArgs e) {
			OnMouseMove(e);
		}

		private void comboBox1_Enter(object sender, EventArgs e) {
			OnGotFocus(EventArgs.Empty);
		}

		private void comboBox1_Leave(object sender, EventArgs e) {
			OnLostFocus(EventArgs.Empty);
		}
	}
}
