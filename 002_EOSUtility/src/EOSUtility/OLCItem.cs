using System;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// 撮影画面のオンライン操作項目（OLC）の基底クラスです。
	/// The status follows the mouse, the focus and Enabled; the wheel and the arrow keys step the
	/// value through prev/next/first/last, and a click or Enter opens the item's setting dialog.
	/// </summary>
	public class OLCItem : UserControl
	{
		/// <summary>
		/// 項目の状態。 The item files name the four image states in several ways; each name below
		/// stands for one of Normal, MouseOver, Focused and Disable (images _N, _R, _C and _D).
		/// </summary>
		public enum ItemStatus
		{
			Normal = 0,
			MouseOver,
			Focused,
			Disable,
			UnSelecetable,
			PLUS,

			idle = Normal,
			e_error = MouseOver,
			bulb = Focused,
			busy = Disable,

			NOMAL = Normal,
			FOCUS = MouseOver,
			CLICK = Focused,
			DISAP = Disable,

			Recommended = MouseOver,
			Custom = Focused,
			Description = Disable,

			STATUS_NONE = Normal,
			STATUS_REDUCED = MouseOver,
			STATUS_ADDED = Focused,
			STATUS_DECIMAL = Disable,
		}

		private ItemStatus status = ItemStatus.Normal;
		private bool mouseOver;

		/// <summary>
		/// true でホイールの向きを逆にする（上で prev）
		/// </summary>
		protected bool mouseWheelReverse = false;

		/// <summary>
		/// 状態が変わったときに発生します。
		/// </summary>
		public event EventHandler StatusChanged;

		public OLCItem()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
		}

		/// <summary>
		/// 項目の状態
		/// </summary>
		public ItemStatus Status
		{
			get { return status; }
			set
			{
				if (status == value)
					return;
				status = value;
				if (StatusChanged != null)
					StatusChanged(this, EventArgs.Empty);
				Invalidate();
			}
		}

		#region 値の操作（派生クラスで実装）

		public virtual void prev() { }
		public virtual void next() { }
		public virtual void first() { }
		public virtual void last() { }

		public virtual bool canPrev() { return false; }
		public virtual bool canNext() { return false; }
		public virtual bool canFirst() { return false; }
		public virtual bool canLast() { return false; }

		/// <summary>
		/// 設定詳細画面を表示する
		/// </summary>
		public virtual void showSettingDialog() { }

		/// <summary>
		/// 値やリストが変わった後に、状態と表示を更新する
		/// </summary>
		protected void updateButton()
		{
			updateStatus();
			Invalidate();
		}

		#endregion

		#region 状態

		/// <summary>
		/// Disable wins over Focused, and Focused over MouseOver.
		/// </summary>
		private void updateStatus()
		{
			if (!Enabled)
				Status = ItemStatus.Disable;
			else if (Focused)
				Status = ItemStatus.Focused;
			else if (mouseOver)
				Status = ItemStatus.MouseOver;
			else
				Status = ItemStatus.Normal;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			mouseOver = true;
			updateStatus();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			mouseOver = false;
			updateStatus();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			updateStatus();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			updateStatus();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			updateStatus();
		}

		#endregion

		#region マウス・キー操作

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				Focus();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left)
			{
				showSettingDialog();
				// The pointer may have left while the dialog was open.
				mouseOver = ClientRectangle.Contains(PointToClient(Control.MousePosition));
				updateStatus();
			}
		}

		/// <summary>
		/// ホイール上で next、下で prev（mouseWheelReverse で逆）
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if ((e.Delta > 0) != mouseWheelReverse)
			{
				if (canNext())
					next();
			}
			else
			{
				if (canPrev())
					prev();
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// ← prev、→ next、Home first、End last、Enter で設定詳細画面
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (canPrev()) prev();
					break;
				case Keys.Right:
					if (canNext()) next();
					break;
				case Keys.Home:
					if (canFirst()) first();
					break;
				case Keys.End:
					if (canLast()) last();
					break;
				case Keys.Enter:
					showSettingDialog();
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		#endregion
	}
}
